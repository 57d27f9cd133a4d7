/*
 * Writes the helper's list as CSV. One header row comes from Headers, then RowCount data rows from
 * Data, with commas between fields and none trailing.
 */
using System.Windows.Forms;
using System.Text;
using System.IO;

namespace JetExport
{
	public class ListViewCsvWriter : ListViewWriter
	{
		public ListViewCsvWriter()
		{
		}

		public ListViewCsvWriter(ListViewExportHelper helper) : base(helper)
		{
		}

		public override void Write(string filename)
		{
			StreamWriter sw = new StreamWriter(filename);

			// Get the column header names
			StringBuilder sb = new StringBuilder();

			for (int i = 0; i < this._helper.ColumnCount; i++)
			{
				sb.Append(this._helper.Headers[i]);
				if (i != this._helper.ColumnCount - 1)
					sb.Append(",");
			}

			sw.WriteLine(sb.ToString());

			// ListViewExportHelper leaves row 0 of Data empty, so data rows run from 1 through
			// RowCount inclusive.
			for (int i = 1; i <= this._helper.RowCount; i++)
			{
				StringBuilder lineSb = new StringBuilder();
				for (int j = 0; j < this._helper.ColumnCount; j++)
				{
					// Each data cell is quoted with inner quotes doubled, so say "hi" is written
					// as "say ""hi""".
					lineSb.Append("\"" + this._helper.Data[i, j].Replace("\"", "\"\"") + "\"");
					if (j != this._helper.ColumnCount - 1)
						lineSb.Append(",");
				}

				sw.WriteLine(lineSb.ToString());
			}

			sw.Close();
		}
	}
}
