/*
 * Carries a chart and its per-IP readings to the chart writers. The caller sets IPList and
 * ChartDataList, which are read by matching index. ChartImage and SaveState pass through to the
 * chart.
 */
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using dotnetCHARTING.WinForms;
using System.IO;

namespace JetExport
{
	public class ChartExportHelper : ExportHelper
	{
		private dotnetCHARTING.WinForms.Chart _chart;

		private List<string> _ipList;
		private List<Hashtable> _chartData;

		public List<string> IPList
		{
			get
			{
				return this._ipList;
			}
			set
			{
				this._ipList = value;
			}
		}

		public List<Hashtable> ChartDataList
		{
			get
			{
				return this._chartData;
			}
			set
			{
				this._chartData = value;
			}
		}

		public ChartExportHelper(dotnetCHARTING.WinForms.Chart chart)
		{
			this._chart = chart;
		}

		public string ChartData
		{
			get
			{
				return null;
			}
		}

		public string ChartImage
		{
			get
			{
				// Each read sets the chart to save a GIF under the system temp folder and returns
				// the string from SaveImage, which ChartHtmlWriter uses as a file path.
				this._chart.TempDirectory = Path.GetTempPath();
				this._chart.ImageFormat = ImageFormat.Gif;
				return this._chart.FileManager.SaveImage();
			}
		}

		public void SaveState(string filename)
		{
			this._chart.SaveState(filename);
		}
	}
}
