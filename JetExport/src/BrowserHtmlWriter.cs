/*
 * Reads the browser HTML template resource and replaces its content marker with the helper's Data
 * and its title marker with the helper's Title. It then writes the result as one line to the given
 * file.
 */
using System;
using System.IO;

namespace JetExport
{
	public class BrowserHtmlWriter : ExportWriter
	{
		private BrowserExportHelper _helper;

		public BrowserHtmlWriter(BrowserExportHelper helper)
		{
			this._helper = helper;
		}

		public override void Write(string filename)
		{
			string template = Resources.AppData.BrowserExportTemplate;

			System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
			string content = this._helper.Data;

			string html = template.Replace("<#CONTENT#>", content.ToString());
			html = html.Replace("<#TITLE#>", this._helper.Title);
			sw.WriteLine(html);

			sw.Close();
		}
	}
}
