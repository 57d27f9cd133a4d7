/*
 * Wizard page that takes a license key, checks its format locally, then asks the registration web
 * service for the matching license on a background thread. Next never moves the wizard by itself.
 * WizardNext cancels the default navigation, validates the text box and starts the worker. The
 * completion handler then either stores the returned license on the host WizardForm and jumps to
 * the LicenseKey2 page, or shows an error and unlocks the input. The UI-thread handlers and the
 * worker's completion callback share the status icon and label, the wizard buttons and the text
 * box's read-only flag.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Wizard.UI;

namespace JetRegUI
{
	public class PageLicenseKey1 : InternalWizardPage
	{
        /// <summary>
        /// One worker is created per page and reused for every lookup, so its IsBusy flag is what
        /// keeps a second request from starting while one is in flight.
        /// </summary>
        private BackgroundWorker _bw;

		public PageLicenseKey1()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

            this.Banner.Title = "IxnoTra Software Registration";
            this.Banner.Subtitle = "Enter a license key";

            ClearStatus();
            StopActivityIndicator();

            _bw = new BackgroundWorker();
            // Required because PageLicenseKey1_QueryCancel calls CancelAsync, and BackgroundWorker
            // throws InvalidOperationException from that call when cancellation support is off.
            _bw.WorkerSupportsCancellation = true;
            _bw.DoWork += Bw_DoWork;
            _bw.RunWorkerCompleted += Bw_RunWorkerCompleted;
		}


        #region Helpers
        
        /// <summary>
        /// Casts the page's host to the application's WizardForm to reach its proxy settings,
        /// license and page switching; an InvalidCastException follows if the host is any other
        /// wizard type.
        /// </summary>
        private WizardForm WizardForm
        {
            get { return (WizardForm)GetWizard(); }
        }

        private void StartBw()
        {
            // Starts a lookup only when no request is running. Pressing Next twice, or after
            // Cancel, does nothing until the worker has finished.
            if (!_bw.IsBusy)
            {
                // Locks the key and all wizard buttons before the request starts, so the key sent
                // cannot change and no navigation happens until Bw_RunWorkerCompleted restores
                // them.
                mLicenseKeyTextBox.ReadOnly = true;
                SetWizardButtons(WizardButtons.None);
                SetStatus("Communicating with IxnoTra server. This may take a minute.", ImageLibrary.arrow_right_16);
                StartActivityIndicator();

                // The key is copied into a plain struct here on the UI thread because the worker
                // thread must not read the text box; the trimmed value is the one sent.
                BwArgs args = new BwArgs();
                args.LicenseKey = mLicenseKeyTextBox.Text.Trim();
                _bw.RunWorkerAsync(args);
            }
        }
        #endregion


        #region Event handlers

        private void mConfigureProxyLL_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            this.WizardForm.ConfigureProxyServer();
            mProxyLabel.Text = this.WizardForm.ProxySettings.ProxyStatus;
        }

        private void mLicenseKeyTextBox_Leave(object sender, EventArgs e)
        {
            ValidateLicenseKey();
        }

        /// <summary>
        /// Returns true only when the trimmed text is non-empty and the first regex match is
        /// exactly as long as the trimmed text; a 24-character trimmed entry whose first match is
        /// 20 characters fails. Once success is false it stays false, while the second check
        /// decides which message the error provider finally shows.
        /// </summary>
        private bool ValidateLicenseKey()
        {
            bool success = true;

            System.Text.RegularExpressions.Regex rx =
                new System.Text.RegularExpressions.Regex(JetCommon.RegexFunc.LicenseKeyExpression);
            System.Text.RegularExpressions.Match m = rx.Match(mLicenseKeyTextBox.Text);

            if (mLicenseKeyTextBox.Text.Trim().Length == 0)
            {
                mErrorProvider.SetError(mLicenseKeyTextBox, "Required.");
                success = false;
            }

            if (!m.Success || mLicenseKeyTextBox.Text.Trim().Length != m.Length)
            {
                mErrorProvider.SetError(mLicenseKeyTextBox, JetCommon.RegexFunc.LicenseKeyErrorMessage);
                success = false;
            }
            else
            {
                mErrorProvider.SetError(mLicenseKeyTextBox, "");
            }

            return success;
        }

        private void PageLicenseKey1_QueryCancel(object sender, CancelEventArgs e)
        {
            // Only sets the worker's pending-cancellation flag; e.Cancel is left unset here.
            _bw.CancelAsync();
        }

        private void PageLicenseKey1_SetActive(object sender, CancelEventArgs e)
        {
            SetWizardButtons(WizardButtons.Back | WizardButtons.Next);
            mLicenseKeyTextBox.ReadOnly = false;
            ClearStatus();
            mProxyLabel.Text = this.WizardForm.ProxySettings.ProxyStatus;
            mLicenseKeyTextBox.Focus();
        }

        private void PageLicenseKey1_WizardBack(object sender, WizardPageEventArgs e)
        {

        }

        private void PageLicenseKey1_WizardFinish(object sender, CancelEventArgs e)
        {

        }

        private void PageLicenseKey1_WizardNext(object sender, WizardPageEventArgs e)
        {
            // Navigation is always cancelled here. Moving on happens only from
            // Bw_RunWorkerCompleted through SetActivePage once the server returns a license, so
            // the wizard never advances on an unverified key.
            e.Cancel = true;
            if (ValidateLicenseKey())
            {
                StartBw();
            }
        }
        #endregion


        #region Background worker
        /// <summary>
        /// BwArgs and BwResult carry data into and out of the worker as boxed values through the
        /// event arguments, so no control is touched off the UI thread.
        /// </summary>
        private struct BwArgs
        {
            public string LicenseKey;
        }

        private struct BwResult
        {
            public string ResultCode;
            public JetRegLocal.License License;
        }

        private void Bw_DoWork(object sender, DoWorkEventArgs e)
        {
            BwArgs args = (BwArgs)e.Argument;
            BwResult result = new BwResult();

            // Runs on a worker thread; an exception thrown by SubmitRequest is not caught here but
            // surfaces as e.Error in Bw_RunWorkerCompleted.
            result.ResultCode = JetRegLocal.WebService.GetLicenseForLicenseKey.WsFunc.SubmitRequest(args.LicenseKey, out result.License);

            e.Result = result;
        }

        private void Bw_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            bool success = false;
            string statusMessage = string.Empty;
            JetRegLocal.License license = null;

            // Cancelled and Error are checked before e.Result is read because
            // RunWorkerCompletedEventArgs.Result throws when either is set.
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
                BwResult result = (BwResult)e.Result;
                // Maps the service's result code string to a message; only "Success" yields a
                // license, and any code not listed gets the generic connection message.
                switch (result.ResultCode)
                {
                    case "Success":
                        license = result.License;
                        success = true;
                        break;
                    case "RequestParseFailure":
                        statusMessage = "Unable to process request on server.";
                        break;
                    case "InvalidToken":
                        statusMessage = "Authentication error.";
                        break;
                    case "InvalidLicenseKey":
                        statusMessage = "The license key you entered was not found on the IxnoTra server.";
                        break;
                    case "LicenseAlreadyActivated":
                        statusMessage = "License already activated on another computer.";
                        break;
                    case "ResponseParseFailure":
                        statusMessage = "Unable to process response on local computer.";
                        break;
                    case "Deprecated":
                        statusMessage = string.Format("This version of {0} has been deprecated. Please visit www.ixnotra.com to download the current version.",
                            Application.ProductName);
                        break;
                    case "UnknownError":
                        statusMessage = "Unable to communicate with IxnoTra server.";
                        break;
                    case "ProxyTestResult.ProxyNameResolutionFailure":
                        statusMessage = "Could not resolve the proxy host name.";
                        break;
                    case "ProxyTestResult.ProxyUnableToConnect":
                        statusMessage = "Connection failed. Please verify proxy server address and authentication settings.";
                        break;
                    default:
                        statusMessage = "Unable to communicate with IxnoTra server.";
                        break;
                }
            }

            if (success)
            {
                // The license must be stored before switching pages, because LicenseKey2's
                // SetActive reads WizardForm.License to fill in its labels.
                this.WizardForm.License = license;
                this.WizardForm.SetActivePage((int)WizardPages.LicenseKey2);
            }
            else
            {
                SetStatus(statusMessage);
                mLicenseKeyTextBox.ReadOnly = false;
                SetWizardButtons(WizardButtons.Next);
            }
            // Runs on every outcome, so the indicator started in StartBw is always stopped.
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
 



        #region Designer-managed code
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mLicenseKeyTextBox;
        private System.Windows.Forms.PictureBox mStatusPictureBox;
        private System.Windows.Forms.Label mStatusLabel;
        private System.Windows.Forms.Label mProxyLabel;
        private System.Windows.Forms.LinkLabel mConfigureProxyLL;
        private System.Windows.Forms.ErrorProvider mErrorProvider;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
            // components owns the error provider created in InitializeComponent, so disposing it
            // releases that provider along with the page.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
		}

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            this.label1 = new System.Windows.Forms.Label();
            this.mLicenseKeyTextBox = new System.Windows.Forms.TextBox();
            this.mStatusPictureBox = new System.Windows.Forms.PictureBox();
            this.mStatusLabel = new System.Windows.Forms.Label();
            this.mProxyLabel = new System.Windows.Forms.Label();
            this.mConfigureProxyLL = new System.Windows.Forms.LinkLabel();
            this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(32, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(79, 13);
            this.label1.TabIndex = 61;
            this.label1.Text = "License key:";
            // 
            // mLicenseKeyTextBox
            // 
            this.mLicenseKeyTextBox.Location = new System.Drawing.Point(147, 77);
            this.mLicenseKeyTextBox.Name = "mLicenseKeyTextBox";
            this.mLicenseKeyTextBox.Size = new System.Drawing.Size(250, 20);
            this.mLicenseKeyTextBox.TabIndex = 62;
            this.mLicenseKeyTextBox.Leave += new System.EventHandler(this.mLicenseKeyTextBox_Leave);
            // 
            // mStatusPictureBox
            // 
            this.mStatusPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.mStatusPictureBox.Location = new System.Drawing.Point(35, 113);
            this.mStatusPictureBox.Name = "mStatusPictureBox";
            this.mStatusPictureBox.Size = new System.Drawing.Size(16, 16);
            this.mStatusPictureBox.TabIndex = 60;
            this.mStatusPictureBox.TabStop = false;
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mStatusLabel.Location = new System.Drawing.Point(57, 113);
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Size = new System.Drawing.Size(466, 50);
            this.mStatusLabel.TabIndex = 59;
            this.mStatusLabel.Text = "status";
            // 
            // mProxyLabel
            // 
            this.mProxyLabel.AutoSize = true;
            this.mProxyLabel.Location = new System.Drawing.Point(42, 288);
            this.mProxyLabel.Name = "mProxyLabel";
            this.mProxyLabel.Size = new System.Drawing.Size(41, 13);
            this.mProxyLabel.TabIndex = 58;
            this.mProxyLabel.Text = "[status]";
            // 
            // mConfigureProxyLL
            // 
            this.mConfigureProxyLL.AutoSize = true;
            this.mConfigureProxyLL.Location = new System.Drawing.Point(42, 267);
            this.mConfigureProxyLL.Name = "mConfigureProxyLL";
            this.mConfigureProxyLL.Size = new System.Drawing.Size(112, 13);
            this.mConfigureProxyLL.TabIndex = 57;
            this.mConfigureProxyLL.TabStop = true;
            this.mConfigureProxyLL.Text = "Configure proxy server";
            this.mConfigureProxyLL.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mConfigureProxyLL_LinkClicked);
            // 
            // mErrorProvider
            // 
            this.mErrorProvider.ContainerControl = this;
            // 
            // PageLicenseKey1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mLicenseKeyTextBox);
            this.Controls.Add(this.mStatusPictureBox);
            this.Controls.Add(this.mStatusLabel);
            this.Controls.Add(this.mProxyLabel);
            this.Controls.Add(this.mConfigureProxyLL);
            this.Name = "PageLicenseKey1";
            this.Size = new System.Drawing.Size(572, 400);
            this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.PageLicenseKey1_QueryCancel);
            this.WizardBack += new Wizard.UI.WizardPageEventHandler(this.PageLicenseKey1_WizardBack);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.PageLicenseKey1_WizardFinish);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.PageLicenseKey1_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.PageLicenseKey1_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.mConfigureProxyLL, 0);
            this.Controls.SetChildIndex(this.mProxyLabel, 0);
            this.Controls.SetChildIndex(this.mStatusLabel, 0);
            this.Controls.SetChildIndex(this.mStatusPictureBox, 0);
            this.Controls.SetChildIndex(this.mLicenseKeyTextBox, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
        #endregion
    }//class
}//namespace
