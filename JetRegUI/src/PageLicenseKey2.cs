/*
 * Second wizard page: it shows the license that the key page stored on WizardForm.License and,
 * when the assign button is clicked, asks the registration web service to activate that license's
 * key on this computer on a background thread. StartBw disables the button and the wizard buttons,
 * and Bw_DoWork returns only the service's result code. Bw_RunWorkerCompleted turns that code into
 * a status message and sets the buttons: Finish alone after success, or the assign button plus
 * Back after any failure. The page never advances with Next, so Finish is reachable only after a
 * successful activation.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wizard.UI;

namespace JetRegUI
{
    public partial class PageLicenseKey2 : InternalWizardPage
    {
        private BackgroundWorker _bw;

        public PageLicenseKey2()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();

            this.Banner.Title = "IxnoTra Software Registration";
            this.Banner.Subtitle = "Enter a license key";

            ClearStatus();
            StopActivityIndicator();

            _bw = new BackgroundWorker();
            // Needed for PageLicenseKey2_QueryCancel, since CancelAsync throws
            // InvalidOperationException when WorkerSupportsCancellation is false.
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += Bw_DoWork;
            _bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
        }


        #region Helpers

        private WizardForm WizardForm
        {
            get { return (WizardForm)GetWizard(); }
        }

        private void StartBw()
        {
            // Ignores repeat clicks while an activation is running, cancelled or not.
            if (!_bw.IsBusy)
            {
                SetWizardButtons(WizardButtons.None);
                mAssignButton.Enabled = false;
                SetStatus("Communicating with IxnoTra server. This may take a minute.", ImageLibrary.arrow_right_16);
                StartActivityIndicator();

                BwArgs args = new BwArgs();
                // The key is read from the license on the UI thread and passed in, so the worker
                // never touches WizardForm or the controls.
                args.LicenseKey = this.WizardForm.License.LicenseKey;
                _bw.RunWorkerAsync(args);
            }
        }
        #endregion


        #region Event handlers

        private void PageLicenseKey2_QueryCancel(object sender, CancelEventArgs e)
        {
            // Only sets the worker's pending-cancellation flag; the event's Cancel is left as it
            // is.
            _bw.CancelAsync();
        }

        private void PageLicenseKey2_SetActive(object sender, CancelEventArgs e)
        {
            // WizardForm.License must already be set when this page is shown; PageLicenseKey1
            // stores it right before calling SetActivePage, and a null license would throw at the
            // next line.
            JetRegLocal.License license = this.WizardForm.License;
            mLicenseKeyLabel.Text = license.LicenseKey;
            mProductLabel.Text = license.ProductDescription;
            mMessageLabel.Text = "To assign the license to this computer, cick the button below.";
            // Only Back at first, because activation starts from the assign button rather than
            // from Next.
            SetWizardButtons(WizardButtons.Back);
            // Clears any earlier outcome each time the page is shown again.
            ClearStatus();
        }

        private void PageLicenseKey2_WizardBack(object sender, WizardPageEventArgs e)
        {

        }

        private void PageLicenseKey2_WizardFinish(object sender, CancelEventArgs e)
        {

        }

        private void PageLicenseKey2_WizardNext(object sender, WizardPageEventArgs e)
        {

        }


        private void mAssignButton_Click(object sender, EventArgs e)
        {
            StartBw();
        }
        #endregion


        #region Background worker
        private struct BwArgs
        {
            public string LicenseKey;
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BwArgs args = (BwArgs)e.Argument;

            JetRegLocal.License license;
            // An exception from SubmitRequest reaches Bw_RunWorkerCompleted as e.Error; otherwise
            // its return value becomes e.Result.
            e.Result = JetRegLocal.WebService.ActivateLicense.WsFunc.SubmitRequest(args.LicenseKey, out license);
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool success = false;
            string statusMessage = string.Empty;

            // Cancelled and Error must be tested first, since reading e.Result throws when either
            // is set.
            if (e.Cancelled)
            {
                statusMessage = "Cancelled.";
            }
            else if (e.Error != null)
            {
                statusMessage = "Unable to connect to IxnoTra server.";
            }
            else
            {
                // Compares the result's string form with the known codes; unknown codes get the
                // generic activation message.
                switch (e.Result.ToString())
                {
                    case "Success":
                        statusMessage = "The license has been activated on this computer.";
                        success = true;
                        break;
                    case "PrepareRequestFailure":
                        statusMessage = "Unable to prepare request on local computer.";
                        break;
                    // Counts as a failure on this page even though the server side succeeded, so
                    // the user keeps Back and the assign button rather than Finish.
                    case "SuccessLocalWriteFailure":
                        statusMessage = "License activated for this computer on server, but unable to save license on local computer.";
                        break;
                    case "ResponseParseFailure":
                        statusMessage = "Unable to process server response on local computer.";
                        break;
                    case "RequestParseFailure":
                        statusMessage = "Unable to process request on server.";
                        break;
                    case "InvalidToken":
                        statusMessage = "Authentication failure.";
                        break;
                    case "InvalidLicenseKey":
                        statusMessage = "License key not recognized on server.";
                        break;
                    case "LicenseAlreadyActivated":
                        statusMessage = "License already activated on another computer.";
                        break;
                    case "Deprecated":
                        statusMessage = string.Format("This version of {0} has been deprecated. Please visit www.ixnotra.com to download the current version.",
                            Application.ProductName);
                        break;
                    case "UnknownError":
                        statusMessage = "Unable to activate license.";
                        break;
                    case "ProxyTestResult.ProxyNameResolutionFailure":
                        statusMessage = "Could not resolve the proxy host name.";
                        break;
                    case "ProxyTestResult.ProxyUnableToConnect":
                        statusMessage = "Connection failed. Please verify proxy server address and authentication settings.";
                        break;
                    default:
                        statusMessage = "Unable to activate license.";
                        break;
                }
            }

            if (success)
            {
                // Success replaces the default close icon with the ok icon and leaves only Finish,
                // so activation cannot be started twice from this page.
                SetStatus(statusMessage, ImageLibrary.ok_16);
                mAssignButton.Enabled = false;
                SetWizardButtons(WizardButtons.Finish);
            }
            else
            {
                SetStatus(statusMessage);
                // After a failure the button is enabled again for a retry, and Back returns to
                // the key page to enter another key.
                mAssignButton.Enabled = true;
                SetWizardButtons(WizardButtons.Back);
            }
            // Runs on every outcome to match StartActivityIndicator in StartBw.
            StopActivityIndicator();
        }
        #endregion


        #region Status

        private void SetStatus(string message)
        {
            SetStatus(message, ImageLibrary.close_a_16);
        }

        private void SetStatus(string message, Image image)
        {
            mStatusPictureBox.Image = image;
            mStatusLabel.Text = message;
        }

        private void ClearStatus()
        {
            mStatusPictureBox.Image = null;
            mStatusLabel.Text = string.Empty;
        }
        #endregion




        #region Designer
        #region Designer-managed code
        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
        #endregion
        #endregion
    }//class
}//namespace
