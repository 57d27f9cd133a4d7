using System;
using Wizard.UI;

namespace JetRegUI
{
	partial class PageLicenseKey2 : Wizard.UI.InternalWizardPage
	{
        System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label mMessageLabel;
        private System.Windows.Forms.Button mAssignButton;
        private System.Windows.Forms.PictureBox mStatusPictureBox;
        private System.Windows.Forms.Label mStatusLabel;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label mProductLabel;
        private System.Windows.Forms.Label mLicenseKeyLabel;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label4;

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
        private void InitializeComponent()
        {
            this.mMessageLabel = new System.Windows.Forms.Label();
            this.mAssignButton = new System.Windows.Forms.Button();
            this.mStatusPictureBox = new System.Windows.Forms.PictureBox();
            this.mStatusLabel = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.mProductLabel = new System.Windows.Forms.Label();
            this.mLicenseKeyLabel = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // Banner
            // 
            this.Banner.Size = new System.Drawing.Size(572, 64);
            // 
            // mMessageLabel
            // 
            this.mMessageLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mMessageLabel.Location = new System.Drawing.Point(32, 158);
            this.mMessageLabel.Name = "mMessageLabel";
            this.mMessageLabel.Size = new System.Drawing.Size(500, 30);
            this.mMessageLabel.TabIndex = 62;
            this.mMessageLabel.Text = "[message]";
            // 
            // mAssignButton
            // 
            this.mAssignButton.Location = new System.Drawing.Point(35, 274);
            this.mAssignButton.Name = "mAssignButton";
            this.mAssignButton.Size = new System.Drawing.Size(200, 23);
            this.mAssignButton.TabIndex = 61;
            this.mAssignButton.Text = "&Assign new license to this computer";
            this.mAssignButton.UseVisualStyleBackColor = true;
            this.mAssignButton.Click += new System.EventHandler(this.mAssignButton_Click);
            // 
            // mStatusPictureBox
            // 
            this.mStatusPictureBox.BackColor = System.Drawing.SystemColors.Control;
            this.mStatusPictureBox.Location = new System.Drawing.Point(35, 211);
            this.mStatusPictureBox.Name = "mStatusPictureBox";
            this.mStatusPictureBox.Size = new System.Drawing.Size(16, 16);
            this.mStatusPictureBox.TabIndex = 60;
            this.mStatusPictureBox.TabStop = false;
            // 
            // mStatusLabel
            // 
            this.mStatusLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.mStatusLabel.Location = new System.Drawing.Point(57, 211);
            this.mStatusLabel.Name = "mStatusLabel";
            this.mStatusLabel.Size = new System.Drawing.Size(466, 50);
            this.mStatusLabel.TabIndex = 59;
            this.mStatusLabel.Text = "status";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.mProductLabel);
            this.groupBox1.Controls.Add(this.mLicenseKeyLabel);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(46, 70);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(480, 78);
            this.groupBox1.TabIndex = 63;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Current IxnoTra license";
            // 
            // mProductLabel
            // 
            this.mProductLabel.Location = new System.Drawing.Point(113, 47);
            this.mProductLabel.Name = "mProductLabel";
            this.mProductLabel.Size = new System.Drawing.Size(361, 23);
            this.mProductLabel.TabIndex = 4;
            this.mProductLabel.Text = "[product]";
            // 
            // mLicenseKeyLabel
            // 
            this.mLicenseKeyLabel.Location = new System.Drawing.Point(113, 24);
            this.mLicenseKeyLabel.Name = "mLicenseKeyLabel";
            this.mLicenseKeyLabel.Size = new System.Drawing.Size(361, 23);
            this.mLicenseKeyLabel.TabIndex = 3;
            this.mLicenseKeyLabel.Text = "[license key]";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(7, 47);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(100, 23);
            this.label7.TabIndex = 2;
            this.label7.Text = "Product:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(7, 24);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(100, 23);
            this.label4.TabIndex = 0;
            this.label4.Text = "License key:";
            // 
            // PageLicenseKey2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.mMessageLabel);
            this.Controls.Add(this.mAssignButton);
            this.Controls.Add(this.mStatusPictureBox);
            this.Controls.Add(this.mStatusLabel);
            this.Name = "PageLicenseKey2";
            this.Size = new System.Drawing.Size(572, 400);
            this.QueryCancel += new System.ComponentModel.CancelEventHandler(this.PageLicenseKey2_QueryCancel);
            this.WizardBack += new Wizard.UI.WizardPageEventHandler(this.PageLicenseKey2_WizardBack);
            this.WizardFinish += new System.ComponentModel.CancelEventHandler(this.PageLicenseKey2_WizardFinish);
            this.WizardNext += new Wizard.UI.WizardPageEventHandler(this.PageLicenseKey2_WizardNext);
            this.SetActive += new System.ComponentModel.CancelEventHandler(this.PageLicenseKey2_SetActive);
            this.Controls.SetChildIndex(this.Banner, 0);
            this.Controls.SetChildIndex(this.mStatusLabel, 0);
            this.Controls.SetChildIndex(this.mStatusPictureBox, 0);
            this.Controls.SetChildIndex(this.mAssignButton, 0);
            this.Controls.SetChildIndex(this.mMessageLabel, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.mStatusPictureBox)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.ResumeLayout(false);

		}

		#endregion
	}
}
