using System.Drawing;

namespace JetRegUI
{
	/// <summary>
	/// The wizard's images: blank placeholders of the sizes that the pages show them at.
	/// </summary>
	public static class ImageLibrary
	{
		public static readonly Image ActivityBar = new Bitmap(75, 23);
		public static readonly Image mail_ok_32_new = new Bitmap(32, 32);
		public static readonly Image arrow_right_16 = new Bitmap(16, 16);
		public static readonly Image close_a_16 = new Bitmap(16, 16);
		public static readonly Image ok_16 = new Bitmap(16, 16);
	}
}
