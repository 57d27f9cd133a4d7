/*
 * Fetches the user's open licenses from a web service on a background worker and lets the user
 * pick one for this computer. When the page becomes active, SetActive sets the messages and calls
 * StartGenLicenseKey, which copies the wizard form's email and password into a BwArgs struct and
 * starts the worker. Bw_DoWork makes the request off the UI thread and returns a BwResult.
 * Bw_RunWorkerCompleted runs back on the UI thread, turns the result code into a message, and
 * either fills the list and enables Next or shows the retry button. Next stores the selected key
 * on the wizard form, and Back clears it.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wizard.UI;
using JetRegLocal;

namespace JetRegUI {
	public partial class PageLicense1 : InternalWizardPage {
		/// <summary>
		/// Status is cleared before first display so the designer's placeholder text never shows.
		/// The worker is created once and reused for every retry.
		/// </summary>
		public PageLicense1() {
			InitializeComponent();
			ClearStatus();
			_bw = new BackgroundWorker();
			_bw.WorkerSupportsCancellation = true;
			_bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
			_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bw_RunWorkerCompleted);
			PrepListView();
		}

		/// <summary>
		/// Casts the host wizard to WizardForm, which holds the email, password and license key
		/// shared between pages. The cast throws InvalidCastException if the host is any other
		/// wizard type.
		/// </summary>
		private WizardForm WizardForm { get { return (WizardForm)GetWizard(); } }

		/// <summary>
		/// Column widths of 140 and 330 add up to 470, which fits inside the 495-pixel-wide list
		/// view.
		/// </summary>
		private void PrepListView() {
			mLicenseListView.Columns.Add("License Key", 140);
			mLicenseListView.Columns.Add("License Type", 330);
		}

		private void StartGenLicenseKey() {
			// The IsBusy guard ignores a second start while a request is in flight, because
			// RunWorkerAsync throws InvalidOperationException on a busy worker.
			if (!_bw.IsBusy) {
				ClearStatus();
				mRetryButton.Enabled = false;
				SetStatus("Communicating with IxnoTra server. This may take a minute.", ImageLibrary.arrow_right_16);
				StartActivityIndicator();
				// Credentials are copied into a struct on the UI thread, so the worker never reads
				// the wizard form.
				BwArgs args;
				args.Email = WizardForm.Email;
				args.Password = WizardForm.Password;
				_bw.RunWorkerAsync(args);
			}
		}

		/// <summary>
		/// True when the page just before this one in the wizard's page list is the activation
		/// page. It goes by position in the list, not by navigation history.
		/// </summary>
		private bool ArrivedFromActivationPage {
			get {
				WizardPage prevPage = (WizardPage)GetWizard().Pages[GetWizard().Pages.IndexOf(this) - 1];
				return (prevPage is PageActivateAccount);
			}
		}

		private void PageLicense1_SetActive(object sender, CancelEventArgs e) {
			// Retry stays hidden and all wizard buttons stay disabled until Bw_RunWorkerCompleted
			// decides what to enable.
			mRetryButton.Visible = false;
			SetWizardButtons(WizardButtons.None);
			if (ArrivedFromActivationPage) {
				mMessage1Label.Text = "Your account was successfully activated.";
			}
			else {
				mMessage1Label.Text = "Login successful.";
			}
			mMessage2Label.Text = "This step generates a license for this computer.";
			StartGenLicenseKey();
		}

		/// <summary>
		/// Next is cancelled while no row is selected. Otherwise the selected row's first column,
		/// the license key, is stored on the wizard form.
		/// </summary>
		private void PageLicense1_WizardNext(object sender, WizardPageEventArgs e) {
			if (ValidateLicense()) {
				WizardForm.LicenseKey = mLicenseListView.SelectedItems[0].Text;
			}
			else {
				e.Cancel = true;
			}
		}

		/// <summary>
		/// Clearing the key on Back keeps an old selection from carrying over if the user returns
		/// to this page later.
		/// </summary>
		private void PageLicense1_WizardBack(object sender, WizardPageEventArgs e) {
			WizardForm.LicenseKey = String.Empty;
		}

		private void PageLicense1_QueryCancel(object sender, CancelEventArgs e) {
			_bw.CancelAsync();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void Bw_DoWork(object sender, DoWorkEventArgs e) {
			BwArgs args = (BwArgs)e.Argument;
			BwResult result;
			// The out argument fills the license list straight into the result struct, which is
			// then boxed into e.Result.
			result.ResultCode = WebService.GetOpenLicenseList.WsFunc.SubmitRequest(args.Email, args.Password, true, out result.LicenseList);
			e.Result = result;
		}

		/// <summary>
		/// Runs on the UI thread. It checks cancellation first, then an exception, and only then
		/// the service's result code. Only "Success" produces a license list.
		/// </summary>
		private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			bool success = false;
			LicenseCollection licCol = null;
			string message = String.Empty;
			if (e.Cancelled) {
				message = "Cancelled.";
			}
			else if (e.Error != null) {
				message = "Unable to connect to IxnoTra server.";
			}
			else {
				BwResult result = (BwResult)e.Result;
				switch (result.ResultCode) {
					case "Success":
						licCol = result.LicenseList;
						success = true;
						break;
					case "PrepareRequestFailure":
						message = "Unable to prepare request on local computer.";
						break;
					case "ResponseParseFailure":
						message = "Unable to process server response on local computer.";
						break;
					case "RequestParseFailure":
						message = "Unable to process request on server.";
						break;
					// These four login failures all share one message.
					case "InvalidLogin":
					case "AccountNotActivated":
					case "AccountBlocked":
					case "LoginFailed":
						message = "Secondary login failure.";
						break;
					case "Deprecated":
						message = String.Format("This version of {0} has been deprecated. Please visit www.ixnotra.com to download the current version.", Application.ProductName);
						break;
					case "UnknownError":
						message = "Unable to retrieve licenses from IxnoTra server.";
						break;
					case "ProxyTestResult.ProxyNameResolutionFailure":
						message = "Could not resolve the proxy host name.";
						break;
					case "ProxyTestResult.ProxyUnableToConnect":
						message = "Connection failed. Please verify proxy server address and authentication settings.";
						break;
					default:
						break;
				}
			}
			if (success) {
				// The list is cleared first so that a retry does not add to the previous results.
				mLicenseListView.Items.Clear();
				foreach (JetRegLocal.License license in licCol) {
					mLicenseListView.Items.Add(new ListViewItem(new string[] { license.LicenseKey, license.ProductDescription }));
				}
				// When there is exactly one license it is preselected, so Next works without a
				// click. With several licenses, ValidateLicense requires the user to pick one.
				if (licCol.Count == 1) {
					mLicenseListView.SelectedIndices.Add(0);
				}
				SetStatus("License generated successfully. Click Next below to assign the selected license to this computer.", ImageLibrary.ok_16);
				mRetryButton.Enabled = false;
				SetWizardButtons(WizardButtons.Next);
			}
			else {
				// The one-argument overload shows the failure icon.
				SetStatus(message);
				mRetryButton.Visible = true;
				mRetryButton.Enabled = true;
				SetWizardButtons(WizardButtons.None);
			}
			StopActivityIndicator();
		}

		private void mRetryButton_Click(object sender, EventArgs e) {
			StartGenLicenseKey();
		}

		/// <summary>
		/// Sets or clears the error marker each time, so an earlier "Required." icon goes away once
		/// a row is selected.
		/// </summary>
		private bool ValidateLicense() {
			bool success = true;
			if (mLicenseListView.SelectedIndices.Count == 0) {
				mErrorProvider.SetError(mLicenseListView, "Required.");
				success = false;
			}
			else {
				mErrorProvider.SetError(mLicenseListView, String.Empty);
			}
			return success;
		}

		private void SetStatus(string message) {
			SetStatus(message, ImageLibrary.close_a_16);
		}

		private void SetStatus(string message, Image image) {
			mStatusPictureBox.Image = image;
			mStatusLabel.Text = message;
		}

		private void ClearStatus() {
			mStatusPictureBox.Image = null;
			mStatusLabel.Text = String.Empty;
		}

		/// <summary>
		/// One worker per page instance, shared by the first attempt and every retry.
		/// </summary>
		private BackgroundWorker _bw;
		private struct BwArgs { public string Email, Password; }
		private struct BwResult { public string ResultCode; public LicenseCollection LicenseList; }
	}
}
