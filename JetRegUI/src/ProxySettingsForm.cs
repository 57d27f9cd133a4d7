/*
 * This proxy settings dialog is built entirely in code. The constructor copies each ProxySettings
 * value into a control and lays the labelled rows out through AddRow. The dialog keeps a reference
 * to the caller's settings object rather than a copy. Only the OK click handler writes back,
 * setting all five values at once. Cancel, Esc and the close box leave the object as it was.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace JetProxy
{
	/// <summary>
	/// The proxy server dialog. OK stores its values into the settings it was opened with; Cancel
	/// changes nothing.
	/// </summary>
	public class ProxySettingsForm : Form
	{
		private ProxySettings _settings;
		private CheckBox mUseProxyCheckBox;
		private TextBox mAddressTextBox;
		private NumericUpDown mPortUpDown;
		private TextBox mUserNameTextBox;
		private TextBox mPasswordTextBox;
		private Button mOkButton;
		private Button mCancelButton;

		/// <summary>
		/// The settings are read here to fill the controls and written back to the same object on
		/// OK, so the caller sees the change without any copying.
		/// </summary>
		public ProxySettingsForm(ProxySettings settings)
		{
			this._settings = settings;

			this.mUseProxyCheckBox = new CheckBox();
			this.mUseProxyCheckBox.Name = "mUseProxyCheckBox";
			this.mUseProxyCheckBox.Text = "&Use a proxy server";
			this.mUseProxyCheckBox.Location = new Point(12, 12);
			this.mUseProxyCheckBox.AutoSize = true;
			this.mUseProxyCheckBox.Checked = settings.ProxyEnabled;
			this.Controls.Add(this.mUseProxyCheckBox);

			this.mAddressTextBox = new TextBox();
			this.mAddressTextBox.Text = settings.Address;
			this.AddRow("Address:", "mAddressTextBox", this.mAddressTextBox, 44);

			this.mPortUpDown = new NumericUpDown();
			this.mPortUpDown.Minimum = 1;
			this.mPortUpDown.Maximum = 65535;
			// NumericUpDown throws ArgumentOutOfRangeException when the value is outside
			// Minimum..Maximum, so the settings must hold a port from 1 to 65535. Minimum and
			// Maximum are set first so that a port such as 8080 is accepted.
			this.mPortUpDown.Value = settings.Port;
			this.AddRow("Port:", "mPortUpDown", this.mPortUpDown, 72);

			this.mUserNameTextBox = new TextBox();
			this.mUserNameTextBox.Text = settings.UserName;
			this.AddRow("User name:", "mUserNameTextBox", this.mUserNameTextBox, 100);

			this.mPasswordTextBox = new TextBox();
			this.mPasswordTextBox.UseSystemPasswordChar = true;
			this.mPasswordTextBox.Text = settings.Password;
			this.AddRow("Password:", "mPasswordTextBox", this.mPasswordTextBox, 128);

			this.mOkButton = new Button();
			this.mOkButton.Name = "mOkButton";
			this.mOkButton.Text = "OK";
			this.mOkButton.Location = new Point(136, 164);
			// Because the button has a DialogResult, one click both runs mOkButton_Click and ends
			// ShowDialog with OK. The values are therefore stored before the caller continues.
			this.mOkButton.DialogResult = DialogResult.OK;
			this.mOkButton.Click += new EventHandler(this.mOkButton_Click);
			this.Controls.Add(this.mOkButton);

			this.mCancelButton = new Button();
			this.mCancelButton.Name = "mCancelButton";
			this.mCancelButton.Text = "Cancel";
			this.mCancelButton.Location = new Point(217, 164);
			this.mCancelButton.DialogResult = DialogResult.Cancel;
			this.Controls.Add(this.mCancelButton);

			// Enter acts as OK and Esc as Cancel. Cancel has no handler, so it only closes the
			// dialog.
			this.AcceptButton = this.mOkButton;
			this.CancelButton = this.mCancelButton;
			this.ClientSize = new Size(304, 200);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Proxy Server";
		}

		/// <summary>
		/// Each row puts its label at x 12 and its control at x 100, 192 pixels wide. The label
		/// sits 3 pixels lower so its text lines up with the box. For example, top 44 places the
		/// label at (12, 47) and the box at (100, 44). Rows are called 28 pixels apart.
		/// </summary>
		private void AddRow(string labelText, string name, Control control, int top)
		{
			Label label = new Label();
			label.Text = labelText;
			label.Location = new Point(12, top + 3);
			label.AutoSize = true;
			control.Name = name;
			control.Location = new Point(100, top);
			control.Size = new Size(192, 20);
			this.Controls.Add(label);
			this.Controls.Add(control);
		}

		private void mOkButton_Click(object sender, EventArgs e)
		{
			this._settings.ProxyEnabled = this.mUseProxyCheckBox.Checked;
			// Only the address is trimmed. The user name and password are kept exactly as typed.
			this._settings.Address = this.mAddressTextBox.Text.Trim();
			// The control limits Value to 1..65535, so the cast to int always fits.
			this._settings.Port = (int)this.mPortUpDown.Value;
			this._settings.UserName = this.mUserNameTextBox.Text;
			this._settings.Password = this.mPasswordTextBox.Text;
		}
	}
}
