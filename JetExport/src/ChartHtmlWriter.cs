using System;


namespace JetExport
{
	public class ChartHtmlWriter : ChartWriter
	{
		public ChartHtmlWriter(ChartExportHelper helper)
			: base(helper)
		{
		}

		public override void Write(string filename)
		{
			string template = Resources.AppData.ChartExportTemplate;

			System.IO.StreamWriter sw = new System.IO.StreamWriter(filename);
			string imageFilename = this._helper.ChartImage;
			// Doubled backslashes are collapsed first, so C:\\temp\\a.gif and C:\temp\a.gif both
			// become C:/temp/a.gif.
			imageFilename = imageFilename.Replace(@"\\", @"/");
			imageFilename = imageFilename.Replace(@"\", @"/");
			imageFilename = @"file:///" + imageFilename;
			string refurl = "<img src='" + imageFilename + "'>";

			string html = template.Replace("<#CONTENT#>", refurl);
			html = html.Replace("<#TITLE#>", this._helper.Title);

			sw.WriteLine(html);

			sw.Close();
		}
	}
}
