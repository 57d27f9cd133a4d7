// Stand-in for the Wizard.UI wizard framework (see WizardSheet.cs): an inner page with a banner
// at the top and a busy indicator shown while the page waits on a server.
using System.Drawing;
using System.Windows.Forms;

namespace Wizard.UI
{
	public class InternalWizardPage : WizardPage
	{
		private WizardBanner _banner;
		private ProgressBar _activityIndicator;

		public InternalWizardPage()
		{
			this._banner = new WizardBanner();
			this._banner.Dock = DockStyle.Top;
			this._activityIndicator = new ProgressBar();
			this._activityIndicator.Style = ProgressBarStyle.Marquee;
			this._activityIndicator.Size = new Size(100, 12);
			this._activityIndicator.Location = new Point(460, 46);
			this._activityIndicator.Visible = false;
			this._banner.Controls.Add(this._activityIndicator);
			this.Controls.Add(this._banner);
		}

		public WizardBanner Banner
		{
			get { return this._banner; }
		}

		public void StartActivityIndicator()
		{
			this._activityIndicator.Visible = true;
		}

		public void StopActivityIndicator()
		{
			this._activityIndicator.Visible = false;
		}
	}

	/// <summary>
	/// The banner at the top of an inner page, showing its title and subtitle.
	/// </summary>
	public class WizardBanner : UserControl
	{
		private Label _title = new Label();
		private Label _subtitle = new Label();

		public WizardBanner()
		{
			this.BackColor = SystemColors.Window;
			this._title.Font = new Font(this.Font, FontStyle.Bold);
			this._title.Location = new Point(16, 12);
			this._title.AutoSize = true;
			this._subtitle.Location = new Point(32, 32);
			this._subtitle.AutoSize = true;
			this.Controls.Add(this._title);
			this.Controls.Add(this._subtitle);
		}

		public string Title
		{
			get { return this._title.Text; }
			set { this._title.Text = value; }
		}

		public string Subtitle
		{
			get { return this._subtitle.Text; }
			set { this._subtitle.Text = value; }
		}
	}
}
