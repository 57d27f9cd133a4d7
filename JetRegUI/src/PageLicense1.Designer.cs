namespace JetRegUI {
	partial class PageLicense1 {
		/// <summary> 
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			components = new System.ComponentModel.Container();
			mStatusPictureBox = new System.Windows.Forms.PictureBox();
			mStatusLabel = new System.Windows.Forms.Label();
			mMessage1Label = new System.Windows.Forms.Label();
			mMessage2Label = new System.Windows.Forms.Label();
			mLicenseListView = new System.Windows.Forms.ListView();
			mRetryButton = new System.Windows.Forms.Button();
			mErrorProvider = new System.Windows.Forms.ErrorProvider(components);
			((System.ComponentModel.ISupportInitialize)(mStatusPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(mErrorProvider)).BeginInit();
			this.SuspendLayout();
			// 
			// Banner
			// 
			this.Banner.Size = new System.Drawing.Size(572, 64);
			this.Banner.Subtitle = "Select license";
			this.Banner.Title = "IxnoTra Software Registration";
			// 
			// mStatusPictureBox
			// 
			this.mStatusPictureBox.BackColor = System.Drawing.SystemColors.Control;
			this.mStatusPictureBox.Location = new System.Drawing.Point(42, 175);
			this.mStatusPictureBox.Name = "mStatusPictureBox";
			this.mStatusPictureBox.Size = new System.Drawing.Size(16, 16);
			this.mStatusPictureBox.TabIndex = 14;
			this.mStatusPictureBox.TabStop = false;
			// 
			// mStatusLabel
			// 
			this.mStatusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mStatusLabel.Location = new System.Drawing.Point(64, 175);
			this.mStatusLabel.Name = "mStatusLabel";
			this.mStatusLabel.Size = new System.Drawing.Size(466, 50);
			this.mStatusLabel.TabIndex = 13;
			this.mStatusLabel.Text = "status";
			// 
			// mMessage1Label
			// 
			this.mMessage1Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mMessage1Label.Location = new System.Drawing.Point(32, 80);
			this.mMessage1Label.Name = "mMessage1Label";
			this.mMessage1Label.Size = new System.Drawing.Size(500, 30);
			this.mMessage1Label.TabIndex = 21;
			this.mMessage1Label.Text = "message1";
			// 
			// mMessage2Label
			// 
			this.mMessage2Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mMessage2Label.Location = new System.Drawing.Point(32, 110);
			this.mMessage2Label.Name = "mMessage2Label";
			this.mMessage2Label.Size = new System.Drawing.Size(500, 50);
			this.mMessage2Label.TabIndex = 20;
			this.mMessage2Label.Text = "message2";
			// 
			// mLicenseListView
			// 
			this.mLicenseListView.FullRowSelect = true;
			this.mErrorProvider.SetIconAlignment(this.mLicenseListView, System.Windows.Forms.ErrorIconAlignment.TopRight);
			this.mLicenseListView.Location = new System.Drawing.Point(39, 283);
			this.mLicenseListView.MultiSelect = false;
			this.mLicenseListView.Name = "mLicenseListView";
			this.mLicenseListView.Size = new System.Drawing.Size(495, 97);
			this.mLicenseListView.TabIndex = 22;
			this.mLicenseListView.UseCompatibleStateImageBehavior = false;
			this.mLicenseListView.View = System.Windows.Forms.View.Details;
			// 
			// mRetryButton
			// 
			this.mRetryButton.Location = new System.Drawing.Point(42, 228);
			this.mRetryButton.Name = "mRetryButton";
			this.mRetryButton.Size = new System.Drawing.Size(200, 23);
			this.mRetryButton.TabIndex = 27;
			this.mRetryButton.Text = "&Retry license generation";
			this.mRetryButton.UseVisualStyleBackColor = true;
			this.mRetryButton.Click += new System.EventHandler(this.mRetryButton_Click);
			// 
			// mErrorProvider
			// 
			this.mErrorProvider.ContainerControl = this;
			// 
			// PageLicense1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mRetryButton);
			this.Controls.Add(this.mLicenseListView);
			this.Controls.Add(this.mMessage1Label);
			this.Controls.Add(this.mMessage2Label);
			this.Controls.Add(this.mStatusPictureBox);
			this.Controls.Add(this.mStatusLabel);
			this.Name = "PageLicense1";
			this.Size = new System.Drawing.Size(572, 400);
			this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.PageLicense1_QueryCancel);
			this.WizardBack += new Wizard.UI.WizardPageEventHandler(this.PageLicense1_WizardBack);
			this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.PageLicense1_WizardNext);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.PageLicense1_SetActive);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.mStatusLabel, 0);
			this.Controls.SetChildIndex(this.mStatusPictureBox, 0);
			this.Controls.SetChildIndex(this.mMessage2Label, 0);
			this.Controls.SetChildIndex(this.mMessage1Label, 0);
			this.Controls.SetChildIndex(this.mLicenseListView, 0);
			this.Controls.SetChildIndex(this.mRetryButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mErrorProvider)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion

		private System.Windows.Forms.PictureBox mStatusPictureBox;
		private System.Windows.Forms.Label mStatusLabel;
		private System.Windows.Forms.Label mMessage1Label;
		private System.Windows.Forms.Label mMessage2Label;
		private System.Windows.Forms.ListView mLicenseListView;
		private System.Windows.Forms.Button mRetryButton;
		private System.Windows.Forms.ErrorProvider mErrorProvider;

	}
}
