/*
 * Builds the SpreadsheetML document in one pass with XmlTextWriter: a Workbook, one Worksheet
 * named Sheet1, and one Table. The Table holds Rows of Cells, each written by WriteCell. Headers,
 * Data and both counts come from the helper.
 */
using System.Xml;

namespace JetExport
{
	/// <summary>
	/// Writes the list as an Excel 2003 XML spreadsheet (SpreadsheetML): the header row, then the
	/// data rows, every cell as a string.
	/// </summary>
	public class ListViewExcelWriter : ListViewWriter
	{
		private const string SpreadsheetNamespace = "urn:schemas-microsoft-com:office:spreadsheet";

		public ListViewExcelWriter()
		{
		}

		public ListViewExcelWriter(ListViewExportHelper helper) : base(helper)
		{
		}

		public override void Write(string filename)
		{
			XmlTextWriter xtw = new XmlTextWriter(filename, null);

			xtw.WriteStartDocument();
			xtw.WriteStartElement("Workbook", SpreadsheetNamespace);
			// Declares the ss prefix on the root so that the ss:Name and ss:Type attributes, which
			// are bound to the same namespace, are written with that prefix.
			xtw.WriteAttributeString("xmlns", "ss", null, SpreadsheetNamespace);
			xtw.WriteStartElement("Worksheet");
			xtw.WriteAttributeString("Name", SpreadsheetNamespace, "Sheet1");
			xtw.WriteStartElement("Table");

			// Start with the header row.
			xtw.WriteStartElement("Row");
			for (int i = 0; i < this._helper.ColumnCount; i++)
			{
				this.WriteCell(xtw, this._helper.Headers[i]);
			}
			xtw.WriteEndElement();

			// Data rows run from 1 through RowCount because ListViewExportHelper leaves row 0 of
			// Data empty.
			for (int i = 1; i <= this._helper.RowCount; i++)
			{
				xtw.WriteStartElement("Row");
				for (int j = 0; j < this._helper.ColumnCount; j++)
				{
					this.WriteCell(xtw, this._helper.Data[i, j]);
				}
				xtw.WriteEndElement();
			}

			// Closes Table, Worksheet and Workbook, in that order.
			xtw.WriteEndElement();
			xtw.WriteEndElement();
			xtw.WriteEndElement();

			xtw.WriteEndDocument();
			xtw.Close();
		}

		private void WriteCell(XmlTextWriter xtw, string value)
		{
			xtw.WriteStartElement("Cell");
			xtw.WriteStartElement("Data");
			// Every cell is typed String, so numbers and dates also arrive in the sheet as text.
			xtw.WriteAttributeString("Type", SpreadsheetNamespace, "String");
			xtw.WriteString(value);
			xtw.WriteEndElement();
			xtw.WriteEndElement();
		}
	}
}
