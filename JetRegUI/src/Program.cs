using System;
using System.Windows.Forms;

namespace JetRegUI
{
	static class Program
	{
		/// <summary>
		/// Runs the registration wizard. With the switch login, bare or as /login, it opens on the
		/// login page instead of the license key page.
		/// </summary>
		[STAThread]
		static void Main()
		{
			Application.EnableVisualStyles();
			WizardForm wizardForm = new WizardForm();
			if (CommandLineUtility.ContainsArg("login"))
			{
				wizardForm.SetActivePage((int)WizardPages.Login);
			}
			Application.Run(wizardForm);
		}
	}
}
