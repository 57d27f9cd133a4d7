namespace JetExport
{
	/// <summary>
	/// Excel's writer has no Write override, so choosing Excel produces no file.
	/// </summary>
	public enum ExportFormat { Csv, Excel, Html, Xml };
}
