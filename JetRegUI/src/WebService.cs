using JetRegUI;
using SelvaZa.License_LicenseWs;

namespace JetRegLocal
{
	/// <summary>
	/// The requests to the IxnoTra license service. Each returns the service's result code as
	/// text, or the proxy failure that stopped it.
	/// </summary>
	public static class WebService
	{
		/// <summary>
		/// Tests the proxy, when one is enabled, and sets it on the service, as the account pages
		/// do. Returns the failure code that the pages show, or null when the service can be
		/// called.
		/// </summary>
		private static string TestProxy(LicenseWs ws)
		{
			ProxyTestResult proxyTest = ProxyTestResult.Success;
			if (JetProxy.ProxyUtility.Settings.ProxyEnabled)
			{
				proxyTest = JetProxy.ProxyUtility.TestProxy();
				ws.Proxy = JetProxy.ProxyUtility.Settings.GetProxy();
			}

			switch (proxyTest)
			{
				case ProxyTestResult.ProxyNameResolutionFailure:
				case ProxyTestResult.ProxyUnableToConnect:
					return "ProxyTestResult." + proxyTest;
				default:
					return null;
			}
		}

		public static class GetLicenseForLicenseKey
		{
			public static class WsFunc
			{
				public static string SubmitRequest(string licenseKey, out License license)
				{
					license = null;
					LicenseWs ws = new LicenseWs();
					return TestProxy(ws) ?? ws.GetLicenseForLicenseKey(licenseKey).ToString();
				}
			}
		}

		public static class GetOpenLicenseList
		{
			public static class WsFunc
			{
				public static string SubmitRequest(string email, string password, bool generateLicense, out LicenseCollection licenseList)
				{
					licenseList = null;
					LicenseWs ws = new LicenseWs();
					return TestProxy(ws) ?? ws.GetOpenLicenseList(email, password, generateLicense).ToString();
				}
			}
		}

		public static class ActivateLicense
		{
			public static class WsFunc
			{
				public static string SubmitRequest(string licenseKey, out License license)
				{
					license = null;
					LicenseWs ws = new LicenseWs();
					return TestProxy(ws) ?? ws.ActivateLicense(licenseKey).ToString();
				}
			}
		}
	}
}
