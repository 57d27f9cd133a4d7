/*
 * This login page asks for an email address and a password. Showing the page enables only Next and
 * puts focus in the email box. On Next, each box is checked for text, and a missing value gets an
 * error mark. If both are filled, they are copied into the WizardForm. If either is empty, the
 * move is cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Wizard.UI;

namespace JetRegUI
{
	/// <summary>
	/// Login page of the registration wizard. Next needs both an email address and a password; they
	/// go into the wizard form, and the next page, PageActivateAccount, checks them on the server.
	/// </summary>
	public class PageLogin : InternalWizardPage
	{
		public PageLogin()
		{
			// This call is required by the Windows Form Designer.
			InitializeComponent();

			this.Banner.Title = "IxnoTra Software Registration";
			this.Banner.Subtitle = "Log in to your IxnoTra account";
		}


		#region Event handlers

		private void PageLogin_SetActive(object sender, CancelEventArgs e)
		{
			// Back and Finish are turned off here, so Next is the only way forward from this page.
			SetWizardButtons(WizardButtons.Next);
			mEmailTextBox.Focus();
		}

		private void PageLogin_WizardNext(object sender, WizardPageEventArgs e)
		{
			// Both boxes are checked so that each empty one shows its own error.
			bool emailGiven = ValidateRequired(mEmailTextBox);
			bool passwordGiven = ValidateRequired(mPasswordTextBox);
			if (emailGiven && passwordGiven)
			{
				// The cast only works when the page is hosted in a WizardForm; any other sheet
				// throws InvalidCastException.
				WizardForm wizardForm = (WizardForm)GetWizard();
				// The email is stored trimmed, but the password is stored exactly as typed. The
				// check only trims for its emptiness test, so " pw " passes and is kept with its
				// spaces.
				wizardForm.Email = mEmailTextBox.Text.Trim();
				wizardForm.Password = mPasswordTextBox.Text;
			}
			else
			{
				// Cancelling keeps the sheet on this page, with the error marks showing.
				e.Cancel = true;
			}
		}

		private bool ValidateRequired(TextBox textBox)
		{
			// A box holding only spaces counts as empty.
			bool success = textBox.Text.Trim().Length > 0;
			// An empty message clears any mark left from an earlier failed Next.
			mErrorProvider.SetError(textBox, success ? string.Empty : "Required.");
			return success;
		}
		#endregion


		#region Designer-managed code
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.TextBox mEmailTextBox;
		private System.Windows.Forms.TextBox mPasswordTextBox;
		private System.Windows.Forms.ErrorProvider mErrorProvider;

		/// <summary>
		/// The components container owns the error provider, so disposing it releases the provider
		/// too.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.mEmailTextBox = new System.Windows.Forms.TextBox();
			this.mPasswordTextBox = new System.Windows.Forms.TextBox();
			this.mErrorProvider = new System.Windows.Forms.ErrorProvider(this.components);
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
			this.label1.Text = "Email address:";
			// 
			// mEmailTextBox
			// 
			this.mEmailTextBox.Location = new System.Drawing.Point(161, 77);
			this.mEmailTextBox.Name = "mEmailTextBox";
			this.mEmailTextBox.Size = new System.Drawing.Size(250, 20);
			this.mEmailTextBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = this.label1.Font;
			this.label2.Location = new System.Drawing.Point(32, 110);
			this.label2.Name = "label2";
			this.label2.Text = "Password:";
			// 
			// mPasswordTextBox
			// 
			this.mPasswordTextBox.Location = new System.Drawing.Point(161, 107);
			this.mPasswordTextBox.Name = "mPasswordTextBox";
			this.mPasswordTextBox.Size = new System.Drawing.Size(250, 20);
			this.mPasswordTextBox.TabIndex = 2;
			this.mPasswordTextBox.UseSystemPasswordChar = true;
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.ContainerControl = this;
			// 
			// PageLogin
			// 
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mEmailTextBox);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.mPasswordTextBox);
			this.Name = "PageLogin";
			this.Size = new System.Drawing.Size(572, 400);
			this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.PageLogin_WizardNext);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.PageLogin_SetActive);
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
		#endregion
	}
}
