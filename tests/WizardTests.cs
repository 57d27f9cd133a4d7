/*
 * Drives a shown WizardForm from the test thread. Tests find controls on the single visible page
 * by name, set their text and click buttons, then call WaitWhileBusy. That method pumps messages
 * until no page's BackgroundWorker field is busy, so status labels reflect finished requests. The
 * modal proxy dialog is answered by a timer while a reflected OnLinkClicked call waits on it, and
 * validation messages are read from each page's private error provider.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using JetRegUI;
using Wizard.UI;
using Xunit;

public class WizardTests : IDisposable
{
	private const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
	/// <summary>
	/// This status appears when a well-formed key reaches the server lookup and is not found.
	/// </summary>
	private const string NotFound = "The license key you entered was not found on the IxnoTra server.";
	private readonly WizardForm _wizard;

	public WizardTests()
	{
		// BackgroundWorker posts RunWorkerCompleted to the context that is current when the work
		// starts. With this context, completion handlers run on this thread inside
		// Application.DoEvents.
		SynchronizationContext.SetSynchronizationContext(new WindowsFormsSynchronizationContext());
		JetProxy.ProxyUtility.Settings.ProxyEnabled = false;
		this._wizard = new WizardForm();
		this._wizard.Show();
		Application.DoEvents();
	}

	public void Dispose()
	{
		// Pending requests finish before disposal, so no completion handler runs against a
		// disposed form.
		WaitWhileBusy();
		this._wizard.Dispose();
	}

	private WizardPage Active
	{
		// Detached pages have a null Parent, and Single fails the test unless exactly one attached
		// page is visible.
		get { return this._wizard.Pages.Single(p => p.Parent != null && p.Visible); }
	}

	private T Find<T>(string name) where T : Control
	{
		return (T)this.Active.Controls.Find(name, true).Single();
	}

	private string ErrorOf(string name)
	{
		// The field is looked up on the page's own type. GetError returns an empty string when no
		// error is set, which is what the tests compare against.
		ErrorProvider errors = (ErrorProvider)this.Active.GetType().GetField("mErrorProvider", Private).GetValue(this.Active);
		return errors.GetError(this.Find<Control>(name));
	}

	private string Status
	{
		get { return this.Find<Label>("mStatusLabel").Text; }
	}

	/// <summary>
	/// Searches the whole form rather than the active page, and keeps only the visible button among
	/// those with that name.
	/// </summary>
	private void Click(string name)
	{
		((Button)this._wizard.Controls.Find(name, true).Single(c => c.Visible)).PerformClick();
	}

	/// <summary>
	/// Pumps messages until no page's background worker is running, so that its completed
	/// handler has run.
	/// </summary>
	private void WaitWhileBusy()
	{
		Stopwatch watch = Stopwatch.StartNew();
		// With these flags GetFields lists private fields declared on the page's own type but not
		// on its base classes, so only workers held there are seen.
		while (this._wizard.Pages.Any(p => p.GetType().GetFields(Private).Select(f => f.GetValue(p))
			.OfType<BackgroundWorker>().Any(w => w.IsBusy)))
		{
			Assert.True(watch.Elapsed < TimeSpan.FromSeconds(30), "a page's request never finished");
			Application.DoEvents();
			Thread.Sleep(20);
		}
		Application.DoEvents();
	}

	/// <summary>
	/// The appended pages become the last two, which the tests address as Count - 2 and Count - 1.
	/// </summary>
	private void AddLicensePages()
	{
		// As PageActivateAccount does once the account is active.
		this._wizard.Pages.Add(new PageLicense1());
		this._wizard.Pages.Add(new PageLicense2());
	}

	/// <summary>
	/// Clicks the proxy link of PageLicenseKey1 and answers the modal dialog it opens.
	/// </summary>
	private void ConfigureProxy(Action<Form> answer)
	{
		// A Forms timer ticks inside the modal dialog's message loop, so it can answer the dialog
		// while the click below is blocked. Stopping the timer first makes it act only once.
		System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
		timer.Interval = 50;
		timer.Tick += delegate
		{
			Form dialog = Application.OpenForms.OfType<JetProxy.ProxySettingsForm>().FirstOrDefault();
			if (dialog != null && dialog.Visible)
			{
				timer.Stop();
				answer(dialog);
			}
		};
		timer.Start();
		LinkLabel link = this.Find<LinkLabel>("mConfigureProxyLL");
		// OnLinkClicked is protected, so it is invoked by reflection to raise LinkClicked as a
		// user click would, and it returns once the dialog closes.
		typeof(LinkLabel).GetMethod("OnLinkClicked", Private).Invoke(link, new object[] { new LinkLabelLinkClickedEventArgs(link.Links[0]) });
		timer.Dispose();
	}

	[Fact]
	public void WizardOpensOnTheLicenseKeyPageAndTheLoginSwitchPageIsLogin()
	{
		Assert.IsType<PageLicenseKey1>(this.Active);
		Assert.Equal("IxnoTra Software Registration", this._wizard.Text);

		this._wizard.SetActivePage((int)WizardPages.Login);

		Assert.IsType<PageLogin>(this.Active);
	}

	/// <summary>
	/// Lowercase and padded keys pass, so the check ignores case and surrounding spaces.
	/// Well-formed keys reach the server and get NotFound, while malformed keys show only the error
	/// and no status.
	/// </summary>
	[Theory]
	[InlineData("abcde-12345-FGHIJ-67890", true)]
	[InlineData("  ABCDE-12345-FGHIJ-67890 ", true)]
	[InlineData("ABCDE-12345-FGHIJ-678901", false)]
	[InlineData("ABCD-12345-FGHIJ-67890", false)]
	[InlineData("ABCDE_12345_FGHIJ_67890", false)]
	[InlineData("", false)]
	public void LookupChecksTheKeyFormatBeforeAskingTheServer(string key, bool wellFormed)
	{
		this.Find<TextBox>("mLicenseKeyTextBox").Text = key;

		this.Click("mNextButton");
		this.WaitWhileBusy();

		Assert.IsType<PageLicenseKey1>(this.Active);
		Assert.Equal(wellFormed ? "" : JetCommon.RegexFunc.LicenseKeyErrorMessage, this.ErrorOf("mLicenseKeyTextBox"));
		Assert.Equal(wellFormed ? NotFound : "", this.Status);
	}

	[Theory]
	[InlineData("proxy.invalid", false, "Could not resolve the proxy host name.")]
	[InlineData("127.0.0.1", false, "Connection failed. Please verify proxy server address and authentication settings.")]
	[InlineData("127.0.0.1", true, NotFound)]
	public void ConfiguredProxyIsShownAndTestedBeforeTheLookup(string host, bool listening, string expected)
	{
		// Port 0 takes a free port, and stopping the listener at once leaves that port refusing
		// connections. The .invalid name never resolves.
		TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
		listener.Start();
		int port = ((IPEndPoint)listener.LocalEndpoint).Port;
		if (!listening)
		{
			listener.Stop();
		}
		try
		{
			this.ConfigureProxy(dialog =>
			{
				((CheckBox)dialog.Controls["mUseProxyCheckBox"]).Checked = true;
				dialog.Controls["mAddressTextBox"].Text = host;
				((NumericUpDown)dialog.Controls["mPortUpDown"]).Value = port;
				((Button)dialog.Controls["mOkButton"]).PerformClick();
			});
			Assert.Equal(string.Format("Proxy server: {0}:{1}", host, port), this.Find<Label>("mProxyLabel").Text);

			this.Find<TextBox>("mLicenseKeyTextBox").Text = "ABCDE-12345-FGHIJ-67890";
			this.Click("mNextButton");
			this.WaitWhileBusy();

			Assert.Equal(expected, this.Status);
		}
		finally
		{
			listener.Stop();
		}
	}

	[Fact]
	public void CancelledProxyDialogChangesNothing()
	{
		this.ConfigureProxy(dialog =>
		{
			((CheckBox)dialog.Controls["mUseProxyCheckBox"]).Checked = true;
			((Button)dialog.Controls["mCancelButton"]).PerformClick();
		});

		// Checking the box and then cancelling leaves the proxy off and the label at its default
		// text.
		Assert.False(this._wizard.ProxySettings.ProxyEnabled);
		Assert.Equal("No proxy server is used.", this.Find<Label>("mProxyLabel").Text);
	}

	[Fact]
	public void LoginNeedsBothValuesThenMovesToActivation()
	{
		this._wizard.SetActivePage((int)WizardPages.Login);
		this.Find<TextBox>("mEmailTextBox").Text = "user@example.com";

		this.Click("mNextButton");

		// With only the password empty, only the password box gets Required; the second Next then
		// carries the e-mail and the password forward.
		Assert.IsType<PageLogin>(this.Active);
		Assert.Equal("", this.ErrorOf("mEmailTextBox"));
		Assert.Equal("Required.", this.ErrorOf("mPasswordTextBox"));

		this.Find<TextBox>("mPasswordTextBox").Text = "secret";
		this.Click("mNextButton");

		Assert.IsType<PageActivateAccount>(this.Active);
		Assert.Equal("user@example.com", this.Find<TextBox>("mEmailTextBox").Text);
		Assert.Equal("secret", this._wizard.Password);
	}

	[Fact]
	public void ActivationShowsTheRefusalsAndBackReturnsToLogin()
	{
		this._wizard.Email = "user@example.com";
		// The page starts its request when activated, using the Email set above. Resume polling
		// and resend each repeat a request and report the refusal.
		this._wizard.SetActivePage((int)WizardPages.ActivateAccount);

		this.WaitWhileBusy();
		Assert.Equal("Login failed.", this.Status);
		Assert.True(this.Find<Button>("mResumePollingButton").Visible);

		this.Find<Button>("mResumePollingButton").PerformClick();
		Assert.Equal("Standing by for account activation...", this.Status);
		this.WaitWhileBusy();
		Assert.Equal("Login failed.", this.Status);

		this.Find<Button>("mResendButton").PerformClick();
		this.WaitWhileBusy();
		Assert.Equal("Login failed.", this.Find<Label>("mResendStatusLabel").Text);

		this.Click("mBackButton");
		Assert.IsType<PageLogin>(this.Active);
	}

	[Fact]
	public void AssigningALookedUpLicenseShowsTheRefusal()
	{
		// The license is assigned directly, skipping the lookup, and the page shows its product
		// description.
		JetRegLocal.License license = new JetRegLocal.License();
		license.LicenseKey = "ABCDE-12345-FGHIJ-67890";
		license.ProductDescription = "Network tool";
		this._wizard.License = license;
		this._wizard.SetActivePage((int)WizardPages.LicenseKey2);
		Assert.Equal("Network tool", this.Find<Label>("mProductLabel").Text);

		this.Find<Button>("mAssignButton").PerformClick();
		this.WaitWhileBusy();

		Assert.Equal("License key not recognized on server.", this.Status);
		Assert.True(this.Find<Button>("mAssignButton").Enabled);

		this.Click("mBackButton");
		Assert.IsType<PageLicenseKey1>(this.Active);
	}

	[Fact]
	public void OpenLicenseListShowsTheRefusalAndNextNeedsARow()
	{
		this.AddLicensePages();
		this._wizard.SetActivePage(this._wizard.Pages.Count - 2);
		this.WaitWhileBusy();

		Assert.Equal("Your account was successfully activated.", this.Find<Label>("mMessage1Label").Text);
		Assert.Equal("Secondary login failure.", this.Status);
		Assert.True(this.Find<Button>("mRetryButton").Visible);

		// The server never lists a license, so Next is never offered; press it all the same.
		Button next = (Button)this._wizard.Controls.Find("mNextButton", true).Single();
		next.Enabled = true;
		next.PerformClick();

		Assert.IsType<PageLicense1>(this.Active);
		// With no row selected, Next stays on the page and marks the list Required.
		Assert.Equal("Required.", this.ErrorOf("mLicenseListView"));
	}

	[Fact]
	public void ActivatingTheChosenLicenseShowsTheRefusal()
	{
		this.AddLicensePages();
		this._wizard.LicenseKey = "ABCDE-12345-FGHIJ-67890";
		this._wizard.SetActivePage(this._wizard.Pages.Count - 1);
		this.WaitWhileBusy();

		Assert.Equal("ABCDE-12345-FGHIJ-67890", this.Find<TextBox>("mLicenseKeyTextBox").Text);
		Assert.Equal("License key not recognized on server.", this.Status);
		Assert.True(this.Find<Button>("mRetryButton").Visible);
	}

	[Fact]
	public void CancelClosesTheWizardAndADeclinedCancelLeavesTheLookupWorking()
	{
		// Cancelling FormClosing keeps the wizard open and its lookup working. Once the handler is
		// removed, Cancel closes the shown non-modal form, which disposes it.
		FormClosingEventHandler decline = (sender, e) => e.Cancel = true;
		this._wizard.FormClosing += decline;
		this.Click("mCancelButton");
		this.Find<TextBox>("mLicenseKeyTextBox").Text = "ABCDE-12345-FGHIJ-67890";
		this.Click("mNextButton");
		this.WaitWhileBusy();
		Assert.Equal(NotFound, this.Status);

		this._wizard.FormClosing -= decline;
		this.Click("mCancelButton");

		Assert.True(this._wizard.IsDisposed);
	}
}
