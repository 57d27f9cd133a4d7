// Stand-in for the IxnoTra account web service, a licence and sign-in server that can't be had
// here. Like every licence server stand-in it always refuses: no login is valid and no activation
// email is sent.
using System.Net;

namespace SelvaZa.License_AccountWs
{
	public enum ValidateLoginResult { InvalidLogin }

	public enum ResendActivationEmailResult { LoginFailed }

	public class AccountWs
	{
		private IWebProxy _proxy;

		public IWebProxy Proxy
		{
			get { return this._proxy; }
			set { this._proxy = value; }
		}

		public ValidateLoginResult ValidateLogin(string email, string password)
		{
			return ValidateLoginResult.InvalidLogin;
		}

		public ResendActivationEmailResult ResendActivationEmail(string email, string password)
		{
			return ResendActivationEmailResult.LoginFailed;
		}
	}
}
