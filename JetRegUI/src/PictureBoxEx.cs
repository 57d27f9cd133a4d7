using System.Drawing;
using System.Windows.Forms;

namespace IxnoTraUI
{
	/// <summary>
	/// A picture box that shows its image only between Start and Stop, as an activity indicator.
	/// </summary>
	public class PictureBoxEx : PictureBox
	{
		private Image _image;

		public void SetImage(Image image)
		{
			this._image = image;
		}

		public void Start()
		{
			this.Image = this._image;
		}

		public void Stop()
		{
			this.Image = null;
		}
	}
}
