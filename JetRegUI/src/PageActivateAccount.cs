/*
 * The page waits for an account to be activated. Each time the page becomes active it fills in its
 * messages and starts a background poll, which sleeps five seconds and then asks the account web
 * service to validate the login. The poll's completed handler runs on the UI thread and does one
 * of three things: it restarts polling while the account is not yet activated, moves the wizard to
 * the licensing pages on success (adding them once if missing), or stops and shows a Resume button
 * with a message. A second worker requests the activation email again when the user asks for it,
 * and reports the outcome beside the Resend button. Both workers receive credentials copied from
 * the wizard form, and both are asked to cancel when the user goes Back or cancels the wizard.
 */
using System;
using System.Windows.Forms;
using Wizard.UI;

namespace JetRegUI
{
    public class PageActivateAccount : InternalWizardPage
    {
        /// <summary>
        /// Handles one resend request at a time; StartResend disables the Resend button and only
        /// the completed handler enables it again, which is what keeps a second click from starting
        /// this worker while it is busy.
        /// </summary>
        System.ComponentModel.BackgroundWorker _bwResend;
        /// <summary>
        /// Each run performs a single poll; continuous polling comes from the completed handler
        /// calling StartPoll again after a not-activated result.
        /// </summary>
        System.ComponentModel.BackgroundWorker _bwPoll;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mMessage2Label;
        private System.Windows.Forms.PictureBox mStatusPictureBox;
        private System.Windows.Forms.Label mStatusLabel;
        private System.Windows.Forms.Label mMessage1Label;
        private System.Windows.Forms.Button mResendButton;
        private System.Windows.Forms.Label mMessage3Label;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox mEmailTextBox;
        private System.Windows.Forms.Label mResendStatusLabel;
        private System.Windows.Forms.Button mResumePollingButton;
        private IxnoTraUI.PictureBoxEx mResendActivityPictureBoxEx;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.PictureBox mMailPB;

        /// <summary>
        /// Both workers are created once here and reused on every visit to the page, so their event
        /// handlers are attached exactly once.
        /// </summary>
        public PageActivateAccount()
        {
            this.InitializeComponent();
            // Runs after InitializeComponent because it overwrites the designer placeholder text
            // and image of the status controls created there.
            this.ClearStatus();

            // This animation is shown only while a resend is running; SetActive and the resend
            // completed handler hide and stop it.
            mResendActivityPictureBoxEx.SetImage(ImageLibrary.ActivityBar);

            mMailPB.Image = ImageLibrary.mail_ok_32_new;

            _bwResend = new System.ComponentModel.BackgroundWorker();
            _bwResend.WorkerSupportsCancellation = true;
            _bwResend.DoWork += new System.ComponentModel.DoWorkEventHandler(BwResend_DoWork);
            _bwResend.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(BwResend_RunWorkerCompleted);
            _bwPoll = new System.ComponentModel.BackgroundWorker();
            _bwPoll.WorkerSupportsCancellation = true;
            _bwPoll.DoWork += new System.ComponentModel.DoWorkEventHandler(_bwPoll_DoWork);
            _bwPoll.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(_bwPoll_RunWorkerCompleted);
        }

        /// <summary>
        /// Called from SetActive, from the Resume button and from the poll completed handler;
        /// credentials are read from the wizard form at each start, so a changed email or password
        /// is used from the next poll on.
        /// </summary>
        void StartPoll()
        {
            // IsBusy is still true while a cancelled worker winds down, so a restart during that
            // window is silently skipped.
            if (!_bwPoll.IsBusy)
            {
                this.SetStatus("Standing by for account activation...", ImageLibrary.arrow_right_16);
                mResumePollingButton.Enabled = false;
                this.StartActivityIndicator();
                // The struct is filled on the UI thread and passed as the worker argument, and
                // DoWork reads the credentials back from e.Argument.
                BwPollArgs args = new BwPollArgs();
                WizardForm form = (WizardForm)this.GetWizard();
                args.Email = form.Email;
                args.Password = form.Password;
                _bwPoll.RunWorkerAsync(args);
            }
        }

        /// <summary>
        /// Unlike StartPoll this has no IsBusy check; it depends on the Resend button staying
        /// disabled until BwResend_RunWorkerCompleted runs.
        /// </summary>
        void StartResend()
        {
            mResendButton.Enabled = false;
            mResendActivityPictureBoxEx.Visible = true;
            mResendActivityPictureBoxEx.Start();
            mResendStatusLabel.Visible = false;
            BwResendArgs args = new BwResendArgs();
            WizardForm form = (WizardForm)this.GetWizard();
            args.Email = form.Email;
            args.Password = form.Password;
            _bwResend.RunWorkerAsync(args);
        }

        /// <summary>
        /// Decided by this page's position in the wizard's page list, not by navigation history:
        /// true only when the page directly before this one is a PageLogin.
        /// </summary>
        bool ArrivedFromLoginPage
        {
            get
            {
                // Assumes this page is never first in the wizard; at index 0 the lookup would use
                // index -1 and throw.
                WizardPage page = (WizardPage) this.GetWizard().Pages[this.GetWizard().Pages.IndexOf(this) - 1];
                return page is JetRegUI.PageLogin;
            }
        }

        /// <summary>
        /// Every time the page is shown it resets the status and resend controls and restarts
        /// polling; only Back is enabled until activation finishes.
        /// </summary>
        private void PageActivateAccount_SetActive(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The Resume button is hidden on every entry; only the failure branch of the poll
            // completed handler shows it again.
            this.mResumePollingButton.Visible = false;
            this.mResumePollingButton.Enabled = false;
            // Next is not offered because the page advances on its own through SetActivePage once
            // a poll reports success.
            this.SetWizardButtons(WizardButtons.Back);

            this.ClearStatus();
            this.mResendActivityPictureBoxEx.Visible = false;
            this.mResendActivityPictureBoxEx.Stop();
            this.mResendStatusLabel.Visible = false;

            WizardForm form = (WizardForm)this.GetWizard();
            mEmailTextBox.Text = form.Email;

            // The two branches differ only in the first message; the second and third texts are
            // identical.
            if (this.ArrivedFromLoginPage)
            {
                this.mMessage1Label.Text = "Login successful.";
                this.mMessage2Label.Text = "Your account must be activated once before you use it. To activate your account, click the the activation link in the email that was sent to you.";
                this.mMessage3Label.Text = "If your activation email does not arrive promptly, you can have it resent by clicking the button below. Please verify that any junk-mail software you use is configured to allow email from donotreply@ixnotra.com.";
            }
            else
            {
                this.mMessage1Label.Text = "Your IxnoTra account was successfully created.";
                this.mMessage2Label.Text = "Your account must be activated once before you use it. To activate your account, click the the activation link in the email that was sent to you.";
                this.mMessage3Label.Text = "If your activation email does not arrive promptly, you can have it resent by clicking the button below. Please verify that any junk-mail software you use is configured to allow email from donotreply@ixnotra.com.";
            }

            // Polling starts last, after the labels and email box are filled, so the status shown
            // first is the standing-by text.
            this.StartPoll();
        }

        /// <summary>
        /// Cancellation is only requested; a worker already blocked in a web call still finishes,
        /// and its completed handler still runs.
        /// </summary>
        private void PageActivateAccount_QueryCancel(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // e.Cancel is not set, so the wizard's cancel proceeds after the workers are asked to
            // stop.
            _bwPoll.CancelAsync();
            _bwResend.CancelAsync();
        }

        /// <summary>
        /// The same two cancel requests as QueryCancel; e is not modified, so the Back navigation
        /// goes ahead.
        /// </summary>
        private void PageActivateAccount_WizardBack(object sender, WizardPageEventArgs e)
        {
            _bwPoll.CancelAsync();
            _bwResend.CancelAsync();
        }

        /// <summary>
        /// This attribute lets the debugger step over this method instead of breaking inside it.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void _bwPoll_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // The five-second sleep is what spaces the polls, since the completed handler restarts
            // polling immediately on SuccessNotActivated.
            System.Threading.Thread.Sleep(1000 * 5);

            // A new service proxy is built on every run; its Proxy property is set only when a
            // proxy is enabled in the form's settings.
            SelvaZa.License_AccountWs.AccountWs ws = new SelvaZa.License_AccountWs.AccountWs();
            WizardForm form = (WizardForm)this.GetWizard();

            // Test proxy address if any
            ProxyTestResult proxyTest = ProxyTestResult.Success;
            // The proxy is tested before each call, so a bad proxy is reported by name instead of
            // as a generic connection error.
            if (form.ProxySettings.ProxyEnabled)
            {
                proxyTest = JetProxy.ProxyUtility.TestProxy();
                ws.Proxy = form.ProxySettings.GetProxy();
            }

            // Any other proxy result leaves e.Result null, and the completed handler's ToString
            // call would then throw.
            switch (proxyTest)
            {
                // ProxyNotNeeded is treated like Success: the login is validated directly.
                case ProxyTestResult.Success:
                case ProxyTestResult.ProxyNotNeeded:
                    // Validate login
                    BwPollArgs args = (BwPollArgs)e.Argument;
                    // ValidateLogin doubles as the activation check: SuccessNotActivated means the
                    // credentials are good but the link has not been clicked yet.
                    e.Result = ws.ValidateLogin(args.Email, args.Password);
                    break;
                case ProxyTestResult.ProxyNameResolutionFailure:
                    e.Result = "ProxyTestResult.ProxyNameResolutionFailure";
                    break;
                case ProxyTestResult.ProxyUnableToConnect:
                    e.Result = "ProxyTestResult.ProxyUnableToConnect";
                    break;
            }
        }

        /// <summary>
        /// Three outcomes are possible: success jumps to the licence pages, not-activated polls
        /// again, and anything else stops polling and reports a message.
        /// </summary>
        private void _bwPoll_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            // At most one of the two flags becomes true; when both stay false, message holds the
            // text to show, and it stays empty for a result string no case matches.
            bool success = false;
            bool notActivated = false;
            string message = string.Empty;

            // Cancelled and Error are checked before Result is read, because
            // RunWorkerCompletedEventArgs.Result throws when the run was cancelled or faulted.
            if (e.Cancelled)
            {
                message = "Cancelled.";
            }
            else if (e.Error != null)
            {
                // Any exception thrown by the proxy test or the web call ends up here as this one
                // generic message.
                message = "Unable to connect to IxnoTra server.";
            }
            else
            {
                // Results are compared as strings so one switch can handle both the web service's
                // enum values and the proxy failure strings set in DoWork.
                switch (e.Result.ToString())
                {
                    case "Success":
                        success = true;
                        break;
                    case "SuccessNotActivated":
                        notActivated = true;
                        break;
                    case "InvalidLogin":
                        message = "Login failed.";
                        break;
                    case "Blocked":
                        message = "This account is no longer active.";
                        break;
                    case "Deprecated":
                        message = string.Format("This version of {0} has been deprecated. Please visit www.ixnotra.com to download the current version.", Application.ProductName);
                        break;
                    case "Unknown":
                        message = "Unable to communicate with IxnoTra server.";
                        break;
                    case "ProxyTestResult.ProxyNameResolutionFailure":
                        message = "Could not resolve the proxy host name.";
                        break;
                    case "ProxyTestResult.ProxyUnableToConnect":
                        message = "Connection failed. Please verify proxy server address and authentication settings.";
                        break;
                }
            }

            if (success)
            {
                this.StopActivityIndicator();

                // Add licensing pages
                int index = -1;
                // The pages are looked up by control Name, so the licence pages are added only the
                // first time; later successes reuse the existing pages.
                for (int i = 0; i < this.GetWizard().Pages.Count; i++)
                {
                    if (((WizardPage)this.GetWizard().Pages[i]).Name == "PageLicense1")
                    {
                        index = i;
                        break;
                    }
                }
                // When no licence page is found, both pages are appended at the end of the list,
                // PageLicense1 before PageLicense2.
                if (index == -1)
                {
                    this.GetWizard().Pages.Add(new PageLicense1());
                    this.GetWizard().Pages.Add(new PageLicense2());
                    // After adding two pages, Count - 2 is the index of PageLicense1; with 4 pages
                    // before the add, Count becomes 6 and the index is 4.
                    index = this.GetWizard().Pages.Count - 2;
                }

                // Jumps straight to the licence page by index, skipping normal Next navigation.
                this.GetWizard().SetActivePage(index);
            }
            else if (notActivated)
            {
                // No delay is added here; the gap between polls comes from the sleep at the start
                // of DoWork, so six not-activated results take about 30 seconds plus the time of
                // the calls.
                this.StartPoll();
            }
            else
            {
                // Any other outcome stops polling and shows the Resume button so the user decides
                // when to try again.
                this.SetStatus(message);
                // Both workers are asked to stop, including a resend that may still be running.
                _bwPoll.CancelAsync();
                _bwResend.CancelAsync();
                this.StopActivityIndicator();

                this.mResumePollingButton.Visible = true;
                this.mResumePollingButton.Enabled = true;
                this.SetWizardButtons(WizardButtons.Back);
            }
        }

        /// <summary>
        /// The credentials are copied here on the UI thread so the worker does not read them from
        /// the form.
        /// </summary>
        struct BwPollArgs
        {
            /// <summary>
            /// Plain fields copied by value into the worker argument.
            /// </summary>
            public string Email;
            public string Password;
        }

        /// <summary>
        /// Same debugger attribute as the poll worker, so stepping passes over this method as well.
        /// </summary>
        [System.Diagnostics.DebuggerNonUserCode]
        private void BwResend_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            // Mirrors the poll worker's proxy test and switch, but with no initial sleep, because
            // a resend is a single call started by the user.
            SelvaZa.License_AccountWs.AccountWs ws = new SelvaZa.License_AccountWs.AccountWs();
            WizardForm form = (WizardForm)this.GetWizard();

            // Test proxy address if any
            ProxyTestResult proxyTest = ProxyTestResult.Success;
            if (form.ProxySettings.ProxyEnabled)
            {
                proxyTest = JetProxy.ProxyUtility.TestProxy();
                ws.Proxy = form.ProxySettings.GetProxy();
            }

            switch (proxyTest)
            {
                case ProxyTestResult.Success:
                case ProxyTestResult.ProxyNotNeeded:
                    // Request the activation email again
                    BwResendArgs args = (BwResendArgs)e.Argument;
                    // The returned value is turned into a string with ToString in the completed
                    // handler and matched by name there.
                    e.Result = ws.ResendActivationEmail(args.Email, args.Password);
                    break;
                case ProxyTestResult.ProxyNameResolutionFailure:
                    e.Result = "ProxyTestResult.ProxyNameResolutionFailure";
                    break;
                case ProxyTestResult.ProxyUnableToConnect:
                    e.Result = "ProxyTestResult.ProxyUnableToConnect";
                    break;
            }
        }

        /// <summary>
        /// This handler never changes the polling state or the wizard buttons; it only reports its
        /// outcome in the resend status label.
        /// </summary>
        private void BwResend_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
        {
            bool success = false;
            string message = string.Empty;

            if (e.Cancelled)
            {
                message = "Cancelled.";
            }
            else if (e.Error != null)
            {
                message = "Unable to connect to IxnoTra server.";
            }
            else
            {
                // The names matched here ("LoginFailed", "UnknownError") differ from the poll
                // handler's ("InvalidLogin", "Unknown"), so the two switches are not
                // interchangeable; an unmatched result shows an empty label.
                switch (e.Result.ToString())
                {
                    case "Success":
                        message = "Your activation email has been resent. Please check your email.";
                        success = true;
                        break;
                    // AlreadyActivated counts as success here; the next poll will see the account
                    // as active and move on to the licence pages.
                    case "AlreadyActivated":
                        message = "Your account has been activated. Please wait a moment.";
                        success = true;
                        break;
                    case "LoginFailed":
                        message = "Login failed.";
                        break;
                    case "Deprecated":
                        message = string.Format("This version of {0} has been deprecated. Please visit www.ixnotra.com to download the current version.", Application.ProductName);
                        break;
                    case "UnknownError":
                        message = "Unable to communicate with IxnoTra server.";
                        break;
                    case "ProxyTestResult.ProxyNameResolutionFailure":
                        message = "Could not resolve the proxy host name.";
                        break;
                    case "ProxyTestResult.ProxyUnableToConnect":
                        message = "Connection failed. Please verify proxy server address and authentication settings.";
                        break;
                }
            }
            // The resend controls are restored on every outcome, including cancellation and
            // errors, so the button is never left disabled.
            this.mResendButton.Enabled = true;
            this.mResendActivityPictureBoxEx.Visible = false;
            this.mResendActivityPictureBoxEx.Stop();
            this.mResendStatusLabel.Visible = true;
            this.mResendStatusLabel.Text = message;
        }

        /// <summary>
        /// Same shape as BwPollArgs, but a separate type, because BwResend_DoWork casts e.Argument
        /// to exactly this struct.
        /// </summary>
        struct BwResendArgs
        {
            public string Email;
            public string Password;
        }

        /// <summary>
        /// Each click starts one resend; the button stays disabled until that resend completes.
        /// </summary>
        private void mResendButton_Click(object sender, EventArgs e)
        {
            this.StartResend();
        }

        /// <summary>
        /// StartPoll disables this button again but leaves it visible; it is enabled once more only
        /// by the next poll failure.
        /// </summary>
        private void mResumePollingButton_Click(object sender, EventArgs e)
        {
            this.StartPoll();
        }


        /// <summary>
        /// With no image given, the status is shown with the close icon, marking it as an error or
        /// stopped state.
        /// </summary>
        void SetStatus(string message)
        {
            // Delegates to the two-argument overload with the close icon.
            this.SetStatus(message, ImageLibrary.close_a_16);
        }

        void SetStatus(string message, System.Drawing.Image image)
        {
            this.mStatusPictureBox.Image = image;
            this.mStatusLabel.Text = message;
        }

        /// <summary>
        /// A null image blanks the status icon, and the empty string blanks the text.
        /// </summary>
        void ClearStatus()
        {
            this.mStatusPictureBox.Image = null;
            this.mStatusLabel.Text = string.Empty;
        }

        /// <summary>
        /// Disposes the designer container when disposing is true, then lets the base page dispose
        /// itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The designer places the resend animation and the resend status label at the same point,
        /// and the Visible toggles in the handlers decide which one is shown. The SetActive,
        /// QueryCancel and WizardBack handlers are attached here, so the page's behaviour depends
        /// on this method running in the constructor.
        /// </summary>
        private void InitializeComponent()
        {
            this.mMessage2Label = new System.Windows.Forms.Label();
            this.mStatusLabel = new System.Windows.Forms.Label();
            this.mMessage1Label = new System.Windows.Forms.Label();
            this.mResendButton = new System.Windows.Forms.Button();
            this.mMessage3Label = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.mEmailTextBox = new System.Windows.Forms.TextBox();
            this.mResendStatusLabel = new System.Windows.Forms.Label();
            this.mResumePollingButton = new System.Windows.Forms.Button();
            this.mResendActivityPictureBoxEx = new IxnoTraUI.PictureBoxEx();
            this.label2 = new System.Windows.Forms.Label();
            this.mMailPB = new System.Windows.Forms.PictureBox();
            this.mStatusPictureBox = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.mMailPB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            this.Banner.Subtitle = "Activate you IxnoTra account";
            this.Banner.Title = "IxnoTra Software Registration";
            // 
            // mMessage2Label
            // 
            this.mMessage2Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mMessage2Label.Location = new System.Drawing.Point(32, 184);
            this.mMessage2Label.Name = "mMessage2Label";
            this.mMessage2Label.Size = new System.Drawing.Size(500, 50);
            this.mMessage2Label.TabIndex = 16;
            this.mMessage2Label.Text = "message2";
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mStatusLabel.Location = new System.Drawing.Point(57, 303);
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Size = new System.Drawing.Size(468, 50);
            this.mStatusLabel.TabIndex = 17;
            this.mStatusLabel.Text = "status";
            // 
            // mMessage1Label
            // 
            this.mMessage1Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mMessage1Label.Location = new System.Drawing.Point(32, 159);
            this.mMessage1Label.Name = "mMessage1Label";
            this.mMessage1Label.Size = new System.Drawing.Size(500, 25);
            this.mMessage1Label.TabIndex = 19;
            this.mMessage1Label.Text = "message1";
            // 
            // mResendButton
            // 
            this.mResendButton.Location = new System.Drawing.Point(35, 356);
            this.mResendButton.Name = "mResendButton";
            this.mResendButton.Size = new System.Drawing.Size(200, 23);
            this.mResendButton.TabIndex = 20;
            this.mResendButton.Text = "&Resend activation email";
            this.mResendButton.UseVisualStyleBackColor = true;
            this.mResendButton.Click += new System.EventHandler(this.mResendButton_Click);
            // 
            // mMessage3Label
            // 
            this.mMessage3Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mMessage3Label.Location = new System.Drawing.Point(32, 234);
            this.mMessage3Label.Name = "mMessage3Label";
            this.mMessage3Label.Size = new System.Drawing.Size(500, 50);
            this.mMessage3Label.TabIndex = 21;
            this.mMessage3Label.Text = "message3";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(32, 80);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(89, 13);
            this.label1.TabIndex = 22;
            this.label1.Text = "Email address:";
            // 
            // mEmailTextBox
            // 
            this.mEmailTextBox.Location = new System.Drawing.Point(161, 77);
            this.mEmailTextBox.Name = "mEmailTextBox";
            this.mEmailTextBox.ReadOnly = true;
            this.mEmailTextBox.Size = new System.Drawing.Size(250, 20);
            this.mEmailTextBox.TabIndex = 23;
            // 
            // mResendStatusLabel
            // 
            this.mResendStatusLabel.Location = new System.Drawing.Point(244, 356);
            this.mResendStatusLabel.Name = "mResendStatusLabel";
            this.mResendStatusLabel.Size = new System.Drawing.Size(291, 30);
            this.mResendStatusLabel.TabIndex = 25;
            this.mResendStatusLabel.Text = "status";
            // 
            // mResumePollingButton
            // 
            this.mResumePollingButton.Location = new System.Drawing.Point(332, 356);
            this.mResumePollingButton.Name = "mResumePollingButton";
            this.mResumePollingButton.Size = new System.Drawing.Size(200, 23);
            this.mResumePollingButton.TabIndex = 26;
            this.mResumePollingButton.Text = "&Resume polling IxnoTra server";
            this.mResumePollingButton.UseVisualStyleBackColor = true;
            this.mResumePollingButton.Click += new System.EventHandler(this.mResumePollingButton_Click);
            // 
            // mResendActivityPictureBoxEx
            // 
            this.mResendActivityPictureBoxEx.Location = new System.Drawing.Point(244, 356);
            this.mResendActivityPictureBoxEx.Name = "mResendActivityPictureBoxEx";
            this.mResendActivityPictureBoxEx.Size = new System.Drawing.Size(75, 23);
            this.mResendActivityPictureBoxEx.TabIndex = 27;
            // 
            // label2
            // 
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Brown;
            this.label2.Location = new System.Drawing.Point(73, 116);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(405, 43);
            this.label2.TabIndex = 28;
            this.label2.Text = "Please check your email now.";
            // 
            // mMailPB
            // 
            this.mMailPB.Location = new System.Drawing.Point(35, 116);
            this.mMailPB.Name = "mMailPB";
            this.mMailPB.Size = new System.Drawing.Size(32, 32);
            this.mMailPB.TabIndex = 29;
            this.mMailPB.TabStop = false;
            // 
            // mStatusPictureBox
            // 
            this.mStatusPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.mStatusPictureBox.Location = new System.Drawing.Point(35, 303);
            this.mStatusPictureBox.Name = "mStatusPictureBox";
            this.mStatusPictureBox.Size = new System.Drawing.Size(16, 16);
            this.mStatusPictureBox.TabIndex = 18;
            this.mStatusPictureBox.TabStop = false;
            // 
            // PageActivateAccount
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mMailPB);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.mResendActivityPictureBoxEx);
            this.Controls.Add(this.mResumePollingButton);
            this.Controls.Add(this.mResendStatusLabel);
            this.Controls.Add(this.mEmailTextBox);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.mMessage3Label);
            this.Controls.Add(this.mResendButton);
            this.Controls.Add(this.mMessage1Label);
            this.Controls.Add(this.mStatusPictureBox);
            this.Controls.Add(this.mStatusLabel);
            this.Controls.Add(this.mMessage2Label);
            this.Name = "PageActivateAccount";
            this.Size = new System.Drawing.Size(572, 400);
            this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.PageActivateAccount_QueryCancel);
            this.WizardBack += new Wizard.UI.WizardPageEventHandler(this.PageActivateAccount_WizardBack);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.PageActivateAccount_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.mMessage2Label, 0);
            this.Controls.SetChildIndex(this.mStatusLabel, 0);
            this.Controls.SetChildIndex(this.mStatusPictureBox, 0);
            this.Controls.SetChildIndex(this.mMessage1Label, 0);
            this.Controls.SetChildIndex(this.mResendButton, 0);
            this.Controls.SetChildIndex(this.mMessage3Label, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.mEmailTextBox, 0);
            this.Controls.SetChildIndex(this.mResendStatusLabel, 0);
            this.Controls.SetChildIndex(this.mResumePollingButton, 0);
            this.Controls.SetChildIndex(this.mResendActivityPictureBoxEx, 0);
            this.Controls.SetChildIndex(this.label2, 0);
            this.Controls.SetChildIndex(this.mMailPB, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mMailPB)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
