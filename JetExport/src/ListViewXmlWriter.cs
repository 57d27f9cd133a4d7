/*
 * Writes the list as XML: a LISTHEADERS block with one element per cleaned header, then a LISTROWS
 * block where each row holds one element per column.
 */
using System.Xml;

namespace JetExport
{
	public class ListViewXmlWriter : ListViewWriter
	{
		public ListViewXmlWriter()
		{
		}

		public ListViewXmlWriter(ListViewExportHelper helper) : base(helper)
		{
			// Runs on the shared helper, so headers stay cleaned for any other writer using it
			// later.
			this._helper.CleanHeaders();
		}

		public override void Write(string filename)
		{
			// Cleaning again changes nothing, since its replacements leave none of the characters
			// it looks for.
			this._helper.CleanHeaders();
			XmlTextWriter xtw = new XmlTextWriter(filename, null);

			
			xtw.WriteStartDocument();
			xtw.WriteStartElement("LISTDATA");
			xtw.WriteStartElement("LISTHEADERS");

			for (int i = 0; i < this._helper.Headers.Length; i++)
			{
				xtw.WriteStartElement("LISTHEADER");
				// Field names cannot have spaces.

				xtw.WriteStartElement(this._helper.Headers[i]);
				xtw.WriteString(this._helper.Headers[i]);
				xtw.WriteEndElement();

				xtw.WriteEndElement();
			}

			xtw.WriteEndElement();


			xtw.WriteStartElement("LISTROWS");

			for (int i = 1; i <= this._helper.RowCount; i++)
			{
				xtw.WriteStartElement("LISTROW");
				for (int j = 0; j < this._helper.ColumnCount; j++)
				{
					// Each cell's element takes its column's cleaned header as its name.
					xtw.WriteStartElement(this._helper.Headers[j]);
					xtw.WriteString(this._helper.Data[i, j]);
					xtw.WriteEndElement();
				}
				xtw.WriteEndElement();
			}

			xtw.WriteEndElement();

			xtw.WriteEndElement();

			xtw.WriteEndDocument();
			xtw.Close();
		}
	}
}
