// Stand-in for the dotnetCHARTING.WinForms charting control, a renderer that is not rebuilt here.
// It holds only the members that JetExport calls: it draws the control itself into a GIF file and
// writes the settings it holds as its state.
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace dotnetCHARTING.WinForms
{
	public enum ImageFormat { Gif }

	public class Chart : Control
	{
		private string _tempDirectory = Path.GetTempPath();
		private ImageFormat _imageFormat = ImageFormat.Gif;
		private FileManager _fileManager;

		public Chart()
		{
			this._fileManager = new FileManager(this);
		}

		public string TempDirectory
		{
			get { return this._tempDirectory; }
			set { this._tempDirectory = value; }
		}

		public ImageFormat ImageFormat
		{
			get { return this._imageFormat; }
			set { this._imageFormat = value; }
		}

		public FileManager FileManager
		{
			get { return this._fileManager; }
		}

		public void SaveState(string filename)
		{
			using (StreamWriter sw = new StreamWriter(filename))
			{
				sw.WriteLine("TempDirectory=" + this._tempDirectory);
				sw.WriteLine("ImageFormat=" + this._imageFormat);
				sw.WriteLine("Width=" + this.Width);
				sw.WriteLine("Height=" + this.Height);
			}
		}
	}

	public class FileManager
	{
		private Chart _chart;

		public FileManager(Chart chart)
		{
			this._chart = chart;
		}

		/// <summary>
		/// Draws the chart into a new GIF file in the chart's TempDirectory and returns its path.
		/// </summary>
		public string SaveImage()
		{
			string filename = Path.Combine(this._chart.TempDirectory, Guid.NewGuid().ToString("N") + ".gif");
			using (Bitmap bitmap = new Bitmap(Math.Max(1, this._chart.Width), Math.Max(1, this._chart.Height)))
			{
				this._chart.DrawToBitmap(bitmap, new Rectangle(Point.Empty, bitmap.Size));
				bitmap.Save(filename, System.Drawing.Imaging.ImageFormat.Gif);
			}
			return filename;
		}
	}
}
