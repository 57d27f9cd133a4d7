// Stand-in for the Wizard.UI wizard framework, which no package registry serves: a small working
// wizard window with a page area and Back, Next, Finish and Cancel buttons. Only the members that
// the registration wizard's pages call are here.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Wizard.UI
{
	public class WizardSheet : Form
	{
		private List<WizardPage> _pages = new List<WizardPage>();
		private WizardPage _activePage;
		private bool _finished;
		private Panel mPagePanel;
		private Panel mButtonPanel;
		private Button mBackButton;
		private Button mNextButton;
		private Button mFinishButton;
		private Button mCancelButton;

		public WizardSheet()
		{
			this.SuspendLayout();
			// Scales with the font as the pages do; each page fills the page area.
			this.AutoScaleDimensions = new SizeF(6F, 13F);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(572, 440);
			this.mPagePanel = new Panel();
			this.mPagePanel.Dock = DockStyle.Fill;
			this.mButtonPanel = new Panel();
			this.mButtonPanel.Dock = DockStyle.Bottom;
			this.mButtonPanel.Height = 40;
			this.mBackButton = this.AddButton("mBackButton", "< &Back", 196, this.mBackButton_Click);
			this.mNextButton = this.AddButton("mNextButton", "&Next >", 277, this.mNextButton_Click);
			this.mFinishButton = this.AddButton("mFinishButton", "&Finish", 372, this.mFinishButton_Click);
			this.mCancelButton = this.AddButton("mCancelButton", "Cancel", 467, this.mCancelButton_Click);
			this.Controls.Add(this.mPagePanel);
			this.Controls.Add(this.mButtonPanel);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.StartPosition = FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
		}

		private Button AddButton(string name, string text, int left, EventHandler click)
		{
			Button button = new Button();
			button.Name = name;
			button.Text = text;
			button.Location = new Point(left, 8);
			button.Size = new Size(75, 23);
			button.Click += click;
			this.mButtonPanel.Controls.Add(button);
			return button;
		}

		public IList<WizardPage> Pages
		{
			get { return this._pages; }
		}

		/// <summary>
		/// Shows the page at <paramref name="index" /> in the page area and raises its SetActive.
		/// </summary>
		public void SetActivePage(int index)
		{
			WizardPage page = this._pages[index];
			if (page.Parent != this.mPagePanel)
			{
				page.Dock = DockStyle.Fill;
				this.mPagePanel.Controls.Add(page);
			}
			if (this._activePage != null && this._activePage != page)
			{
				this._activePage.Visible = false;
			}
			this._activePage = page;
			page.Visible = true;
			page.BringToFront();
			page.RaiseSetActive(new CancelEventArgs());
		}

		internal void SetButtons(WizardButtons buttons)
		{
			this.mBackButton.Enabled = (buttons & WizardButtons.Back) != 0;
			this.mNextButton.Enabled = (buttons & WizardButtons.Next) != 0;
			this.mFinishButton.Enabled = (buttons & WizardButtons.Finish) != 0;
		}

		protected override void OnLoad(EventArgs e)
		{
			base.OnLoad(e);
			if (this._activePage == null && this._pages.Count > 0)
			{
				this.SetActivePage(0);
			}
		}

		protected override void OnFormClosing(FormClosingEventArgs e)
		{
			if (!this._finished && this._activePage != null)
			{
				CancelEventArgs args = new CancelEventArgs();
				this._activePage.RaiseQueryCancel(args);
				e.Cancel = args.Cancel;
			}
			base.OnFormClosing(e);
		}

		private void mBackButton_Click(object sender, EventArgs e)
		{
			int index = this._pages.IndexOf(this._activePage);
			WizardPageEventArgs args = new WizardPageEventArgs();
			this._activePage.RaiseWizardBack(args);
			if (!args.Cancel && index > 0)
			{
				this.SetActivePage(index - 1);
			}
		}

		private void mNextButton_Click(object sender, EventArgs e)
		{
			int index = this._pages.IndexOf(this._activePage);
			WizardPageEventArgs args = new WizardPageEventArgs();
			this._activePage.RaiseWizardNext(args);
			if (!args.Cancel && index + 1 < this._pages.Count)
			{
				this.SetActivePage(index + 1);
			}
		}

		private void mFinishButton_Click(object sender, EventArgs e)
		{
			CancelEventArgs args = new CancelEventArgs();
			this._activePage.RaiseWizardFinish(args);
			if (!args.Cancel)
			{
				this._finished = true;
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		private void mCancelButton_Click(object sender, EventArgs e)
		{
			this.Close();
		}
	}
}
