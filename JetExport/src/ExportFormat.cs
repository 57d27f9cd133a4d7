namespace JetExport
{
	/// <summary>
	/// The formats a list can be exported to; Excel is written as an Excel 2003 XML spreadsheet.
	/// </summary>
	public enum ExportFormat { Csv, Excel, Html, Xml };
}
