/*
 * Sends the license key chosen on the previous page to an activation web service on a background
 * worker and reports the outcome. SetActive shows the key read-only and calls StartGetLicense,
 * which copies the key from the wizard form into BwArgs and starts the worker. Bw_DoWork returns
 * the service's result. Bw_RunWorkerCompleted turns its text into a message and either enables
 * Finish or shows the retry button. Retry sends the same request again with the same key.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wizard.UI;

namespace JetRegUI {
	public partial class PageLicense2 : InternalWizardPage {
		/// <summary>
		/// The status is cleared and the activity indicator stopped so the page starts idle. The
		/// worker is built once and reused for retries.
		/// </summary>
		public PageLicense2() {
			InitializeComponent();
			ClearStatus();
			StopActivityIndicator();
			_bw = new BackgroundWorker();
			_bw.WorkerSupportsCancellation = true;
			_bw.DoWork += new DoWorkEventHandler(Bw_DoWork);
			_bw.RunWorkerCompleted += new RunWorkerCompletedEventHandler(Bw_RunWorkerCompleted);
		}

		private void StartGetLicense() {
			// Ignores a start while a request is still running, because RunWorkerAsync throws on a
			// busy worker.
			if (!_bw.IsBusy) {
				ClearStatus();
				mRetryButton.Enabled = false;
				// Wizard buttons are disabled while the request runs, so the user cannot move off
				// the page partway through.
				SetWizardButtons(WizardButtons.None);
				StartActivityIndicator();
				SetStatus("Communicating with IxnoTra server. This may take a minute.", ImageLibrary.arrow_right_16);
				WizardForm wizardForm = (WizardForm)GetWizard();
				BwArgs args;
				args.LicenseKey = wizardForm.LicenseKey;
				_bw.RunWorkerAsync(args);
			}
		}

		/// <summary>
		/// The key is read from the wizard form again on every activation, so a different choice
		/// made on the previous page is picked up.
		/// </summary>
		private void PageLicense2_SetActive(object sender, CancelEventArgs e) {
			mRetryButton.Visible = false;
			SetWizardButtons(WizardButtons.None);
			WizardForm wizardForm = (WizardForm)GetWizard();
			mLicenseKeyTextBox.Text = wizardForm.LicenseKey;
			mMessage1Label.Text = "This step assigns your license to this computer.";
			ClearStatus();
			StartGetLicense();
			// DoEvents handles pending window messages so the labels and status repaint at once
			// while the worker runs.
			Application.DoEvents();
		}

		/// <summary>
		/// Asks the worker to stop when the wizard is cancelled.
		/// </summary>
		private void PageLicense2_QueryCancel(object sender, CancelEventArgs e) {
			_bw.CancelAsync();
		}

		[System.Diagnostics.DebuggerNonUserCode()]
		private void Bw_DoWork(object sender, DoWorkEventArgs e) {
			BwArgs args = (BwArgs)e.Argument;
			JetRegLocal.License lic;
			// The returned license is ignored. Whatever type SubmitRequest returns is boxed, and
			// the completed handler compares its ToString text with the case labels.
			e.Result = JetRegLocal.WebService.ActivateLicense.WsFunc.SubmitRequest(args.LicenseKey, out lic);
		}

		private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e) {
			bool success = false;
			string message = String.Empty;
			if (e.Cancelled) {
				message = "Cancelled.";
			}
			else if (e.Error != null) {
				message = "Unable to connect to IxnoTra server.";
			}
			else {
				string result = e.Result.ToString();
				switch (result) {
					case "Success":
						message = "The IxnoTra software is now registered on this machine.";
						success = true;
						break;
					// The server activated the license but the local save failed. This still
					// counts as a failure, so the page offers retry instead of Finish.
					case "SuccessLocalWriteFailure":
						message = "License activated for this computer on server, but unable to save license on local computer.";
						break;
					case "LocalLicenseWriteFailure":
						message = "Unable to activate license on local computer.";
						break;
					case "InvalidLicenseKey":
						message = "License key not recognized on server.";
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
					case "InvalidToken":
						message = "Authentication failure.";
						break;
					case "LicenseAlreadyActivated":
						message = "License already activated on another computer.";
						break;
					case "Deprecated":
						message = String.Format("This version of {0} has been deprecated. Please visit www.ixnotra.com to download the current version.", Application.ProductName);
						break;
					case "UnknownError":
						message = "Unable to activate license.";
						break;
					case "ProxyTestResult.ProxyNameResolutionFailure":
						message = "Could not resolve the proxy host name.";
						break;
					case "ProxyTestResult.ProxyUnableToConnect":
						message = "Connection failed. Please verify proxy server address and authentication settings.";
						break;
					// Any code not listed above falls back to the generic activation message, so
					// the status is never left empty.
					default:
						message = "Unable to activate license.";
						break;
				}
			}
			// On success only Finish is enabled. On failure the buttons stay as StartGetLicense
			// left them, all disabled, and retry becomes visible.
			if (success) {
				SetStatus(message, ImageLibrary.ok_16);
				mRetryButton.Enabled = false;
				SetWizardButtons(WizardButtons.Finish);
			}
			else {
				SetStatus(message);
				mRetryButton.Enabled = true;
				mRetryButton.Visible = true;
			}
			StopActivityIndicator();
		}

		private void mRetryButton_Click(object sender, EventArgs e) {
			StartGetLicense();
		}

		/// <summary>
		/// The one-argument overload shows the failure icon.
		/// </summary>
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

		private BackgroundWorker _bw;
		private struct BwArgs { public string LicenseKey; }
	}
}
