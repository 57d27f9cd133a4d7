// Stand-in for the IxnoTra licence web service, a licence server that can't be had here. Like
// every licence server stand-in it always refuses: no licence key is found or activated, and no
// account's open licences are listed.
using System.Net;

namespace SelvaZa.License_LicenseWs
{
	public enum LicenseKeyResult { InvalidLicenseKey }

	public enum OpenLicenseListResult { LoginFailed }

	public class LicenseWs
	{
		private IWebProxy _proxy;

		public IWebProxy Proxy
		{
			get { return this._proxy; }
			set { this._proxy = value; }
		}

		public LicenseKeyResult GetLicenseForLicenseKey(string licenseKey)
		{
			return LicenseKeyResult.InvalidLicenseKey;
		}

		public LicenseKeyResult ActivateLicense(string licenseKey)
		{
			return LicenseKeyResult.InvalidLicenseKey;
		}

		public OpenLicenseListResult GetOpenLicenseList(string email, string password, bool generateLicense)
		{
			return OpenLicenseListResult.LoginFailed;
		}
	}
}
