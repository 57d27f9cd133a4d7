/*
 * Builds the table rows as HTML from the helper's headers and data, then puts them into the
 * ListViewExportTemplate resource in place of <#CONTENT#>, with <#TITLE#> replaced by the helper's
 * title, and writes the page to the given file.
 */
using System;
using System.Text;

namespace JetExport
{
	public class ListViewHtmlWriter : ListViewWriter
	{
		public ListViewHtmlWriter()
		{
		}

		public ListViewHtmlWriter(ListViewExportHelper helper) : base(helper)
		{
		}

		public override void Write(string filename)
		{
			string template = Resources.AppData.ListViewExportTemplate;

			string strStart = "<tr>";
			string strEnd = "</tr>";
			string strDataStart = "<td>";
			string strDataEnd = "</td>";
			string strHeaderStart = "<th>";
			string strHeaderEnd = "</th>";

			System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
			StringBuilder content = new StringBuilder();
			content.Append(strStart);

			// Start with the header row.
			for (int i = 0; i < this._helper.ColumnCount; i++)
			{
				content.Append(strHeaderStart);
				// Header and cell text are inserted without HTML encoding, so characters such as <
				// are taken as markup.
				content.Append(this._helper.Headers[i]);
				content.Append(strHeaderEnd);
			}

			content.Append(strEnd);

			// Now the Data.
			for (int i = 1; i <= this._helper.RowCount; i++)
			{
				content.Append(strStart);
				for (int j = 0; j < this._helper.ColumnCount; j++)
				{
					content.Append(strDataStart);
					content.Append(this._helper.Data[i, j]);
					content.Append(strDataEnd);
				}
				content.Append(strEnd);
			}

			// Only tr, th and td tags are built here, with no table tag around them.
			string html = template.Replace("<#CONTENT#>", content.ToString());
			html = html.Replace("<#TITLE#>", this._helper.Title);
			sw.WriteLine(html);
			sw.Close();
		}
	}
}
