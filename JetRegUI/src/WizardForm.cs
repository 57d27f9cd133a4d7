using Wizard.UI;

namespace JetRegUI
{
	/// <summary>
	/// The wizard's pages, by their index in WizardForm.Pages. PageActivateAccount appends the two
	/// license pages after these once the account is active.
	/// </summary>
	public enum WizardPages { LicenseKey1, LicenseKey2, Login, ActivateAccount }

	/// <summary>
	/// The registration wizard window. It holds what the pages hand on to each other: the account's
	/// email and password, the license looked up or the key chosen, and the proxy settings.
	/// </summary>
	public class WizardForm : WizardSheet
	{
		private string _email = string.Empty;
		private string _password = string.Empty;
		private string _licenseKey = string.Empty;
		private JetRegLocal.License _license;

		public WizardForm()
		{
			this.Text = "IxnoTra Software Registration";
			this.Pages.Add(new PageLicenseKey1());
			this.Pages.Add(new PageLicenseKey2());
			this.Pages.Add(new PageLogin());
			this.Pages.Add(new PageActivateAccount());
		}

		public string Email
		{
			get { return this._email; }
			set { this._email = value; }
		}

		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}

		public string LicenseKey
		{
			get { return this._licenseKey; }
			set { this._licenseKey = value; }
		}

		public JetRegLocal.License License
		{
			get { return this._license; }
			set { this._license = value; }
		}

		public JetProxy.ProxySettings ProxySettings
		{
			get { return JetProxy.ProxyUtility.Settings; }
		}

		/// <summary>
		/// Shows the proxy dialog; OK stores its values into ProxySettings, Cancel changes nothing.
		/// </summary>
		public void ConfigureProxyServer()
		{
			using (JetProxy.ProxySettingsForm form = new JetProxy.ProxySettingsForm(this.ProxySettings))
			{
				form.ShowDialog(this);
			}
		}
	}
}
