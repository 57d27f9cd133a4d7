/*
 * Base for list writers, holding the ListViewExportHelper whose Headers, Data and counts they
 * read.
 */
namespace JetExport
{
	public abstract class ListViewWriter : ExportWriter
	{
		protected ListViewExportHelper _helper;

		public ListViewWriter()
		{
		}

		public ListViewWriter(ListViewExportHelper helper)
		{
			this._helper = helper;
		}

		public ListViewExportHelper Helper
		{
			set
			{
				this._helper = value;
			}
		}
	}
}
