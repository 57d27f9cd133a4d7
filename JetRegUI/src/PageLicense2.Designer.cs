namespace JetRegUI {
	partial class PageLicense2 {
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
			this.mMessage1Label = new System.Windows.Forms.Label();
			this.mStatusPictureBox = new System.Windows.Forms.PictureBox();
			this.mStatusLabel = new System.Windows.Forms.Label();
			this.mLicenseKeyTextBox = new System.Windows.Forms.TextBox();
			this.label1 = new System.Windows.Forms.Label();
			this.mRetryButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// Banner
			// 
			this.Banner.Size = new System.Drawing.Size(572, 64);
			this.Banner.Subtitle = "Assign license";
			this.Banner.Title = "IxnoTra Software Registration";
			// 
			// mMessage1Label
			// 
			this.mMessage1Label.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mMessage1Label.Location = new System.Drawing.Point(32, 106);
			this.mMessage1Label.Name = "mMessage1Label";
			this.mMessage1Label.Size = new System.Drawing.Size(500, 50);
			this.mMessage1Label.TabIndex = 25;
			this.mMessage1Label.Text = "message1";
			// 
			// mStatusPictureBox
			// 
			this.mStatusPictureBox.BackColor = System.Drawing.SystemColors.Control;
			this.mStatusPictureBox.Location = new System.Drawing.Point(42, 174);
			this.mStatusPictureBox.Name = "mStatusPictureBox";
			this.mStatusPictureBox.Size = new System.Drawing.Size(16, 16);
			this.mStatusPictureBox.TabIndex = 23;
			this.mStatusPictureBox.TabStop = false;
			// 
			// mStatusLabel
			// 
			this.mStatusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.mStatusLabel.Location = new System.Drawing.Point(64, 174);
			this.mStatusLabel.Name = "mStatusLabel";
			this.mStatusLabel.Size = new System.Drawing.Size(466, 50);
			this.mStatusLabel.TabIndex = 22;
			this.mStatusLabel.Text = "status";
			// 
			// mLicenseKeyTextBox
			// 
			this.mLicenseKeyTextBox.Location = new System.Drawing.Point(171, 77);
			this.mLicenseKeyTextBox.Name = "mLicenseKeyTextBox";
			this.mLicenseKeyTextBox.ReadOnly = true;
			this.mLicenseKeyTextBox.Size = new System.Drawing.Size(250, 20);
			this.mLicenseKeyTextBox.TabIndex = 27;
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label1.Location = new System.Drawing.Point(32, 80);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(79, 13);
			this.label1.TabIndex = 26;
			this.label1.Text = "License key:";
			// 
			// mRetryButton
			// 
			this.mRetryButton.Location = new System.Drawing.Point(42, 227);
			this.mRetryButton.Name = "mRetryButton";
			this.mRetryButton.Size = new System.Drawing.Size(200, 23);
			this.mRetryButton.TabIndex = 28;
			this.mRetryButton.Text = "&Retry license assignment";
			this.mRetryButton.UseVisualStyleBackColor = true;
			this.mRetryButton.Click += new System.EventHandler(this.mRetryButton_Click);
			// 
			// PageLicense2
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.mRetryButton);
			this.Controls.Add(this.mLicenseKeyTextBox);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.mMessage1Label);
			this.Controls.Add(this.mStatusPictureBox);
			this.Controls.Add(this.mStatusLabel);
			this.Name = "PageLicense2";
			this.Size = new System.Drawing.Size(572, 400);
			this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.PageLicense2_QueryCancel);
			this.SetActive += new System.ComponentModel.CancelEventHandler(this.PageLicense2_SetActive);
			this.Controls.SetChildIndex(this.Banner, 0);
			this.Controls.SetChildIndex(this.mStatusLabel, 0);
			this.Controls.SetChildIndex(this.mStatusPictureBox, 0);
			this.Controls.SetChildIndex(this.mMessage1Label, 0);
			this.Controls.SetChildIndex(this.label1, 0);
			this.Controls.SetChildIndex(this.mLicenseKeyTextBox, 0);
			this.Controls.SetChildIndex(this.mRetryButton, 0);
			((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Windows.Forms.Label mMessage1Label;
		private System.Windows.Forms.PictureBox mStatusPictureBox;
		private System.Windows.Forms.Label mStatusLabel;
		private System.Windows.Forms.TextBox mLicenseKeyTextBox;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button mRetryButton;

	}
}
