// Stand-in for the Wizard.UI wizard framework (see WizardSheet.cs): a page of the wizard and the
// events the sheet raises on it.
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace Wizard.UI
{
	[Flags]
	public enum WizardButtons { None = 0, Back = 1, Next = 2, Finish = 4 }

	public class WizardPageEventArgs : CancelEventArgs
	{
	}

	public delegate void WizardPageEventHandler(object sender, WizardPageEventArgs e);

	public class WizardPage : UserControl
	{
		public event CancelEventHandler SetActive;
		public event CancelEventHandler QueryCancel;
		public event CancelEventHandler WizardFinish;
		public event WizardPageEventHandler WizardNext;
		public event WizardPageEventHandler WizardBack;

		public WizardSheet GetWizard()
		{
			return (WizardSheet)this.FindForm();
		}

		/// <summary>
		/// Enables exactly the sheet buttons named; Cancel stays enabled.
		/// </summary>
		protected void SetWizardButtons(WizardButtons buttons)
		{
			this.GetWizard().SetButtons(buttons);
		}

		internal void RaiseSetActive(CancelEventArgs e)
		{
			if (this.SetActive != null) this.SetActive(this, e);
		}

		internal void RaiseQueryCancel(CancelEventArgs e)
		{
			if (this.QueryCancel != null) this.QueryCancel(this, e);
		}

		internal void RaiseWizardFinish(CancelEventArgs e)
		{
			if (this.WizardFinish != null) this.WizardFinish(this, e);
		}

		internal void RaiseWizardNext(WizardPageEventArgs e)
		{
			if (this.WizardNext != null) this.WizardNext(this, e);
		}

		internal void RaiseWizardBack(WizardPageEventArgs e)
		{
			if (this.WizardBack != null) this.WizardBack(this, e);
		}
	}
}
