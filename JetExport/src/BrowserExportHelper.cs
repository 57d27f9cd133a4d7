/*
 * Holds a fixed text body that BrowserHtmlWriter puts into its HTML template.
 */
namespace JetExport
{
	public class BrowserExportHelper : ExportHelper
	{
		private string _data;
		public BrowserExportHelper(string data)
		{
			this._data = data;
		}

		public string Data
		{
			get
			{
				return this._data;
			}
		}
	}
}
