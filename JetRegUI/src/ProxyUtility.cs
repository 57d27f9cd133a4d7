using System.Net;
using System.Net.Sockets;

namespace JetRegUI
{
	public enum ProxyTestResult { Success, ProxyNotNeeded, ProxyNameResolutionFailure, ProxyUnableToConnect }
}

namespace JetProxy
{
	/// <summary>
	/// The proxy server that requests to the IxnoTra server go through. It lives for the run;
	/// nothing is saved.
	/// </summary>
	public class ProxySettings
	{
		private bool _proxyEnabled;
		private string _address = string.Empty;
		private int _port = 8080;
		private string _userName = string.Empty;
		private string _password = string.Empty;

		public bool ProxyEnabled
		{
			get { return this._proxyEnabled; }
			set { this._proxyEnabled = value; }
		}

		public string Address
		{
			get { return this._address; }
			set { this._address = value; }
		}

		public int Port
		{
			get { return this._port; }
			set { this._port = value; }
		}

		public string UserName
		{
			get { return this._userName; }
			set { this._userName = value; }
		}

		public string Password
		{
			get { return this._password; }
			set { this._password = value; }
		}

		public WebProxy GetProxy()
		{
			WebProxy proxy = new WebProxy(this._address, this._port);
			proxy.Credentials = new NetworkCredential(this._userName, this._password);
			return proxy;
		}

		public string ProxyStatus
		{
			get
			{
				if (!this._proxyEnabled)
				{
					return "No proxy server is used.";
				}
				return string.Format("Proxy server: {0}:{1}", this._address, this._port);
			}
		}
	}

	public static class ProxyUtility
	{
		/// <summary>
		/// The program's one proxy setting.
		/// </summary>
		public static readonly ProxySettings Settings = new ProxySettings();

		/// <summary>
		/// Checks that the proxy host name resolves and that it takes a TCP connection on its port.
		/// </summary>
		public static JetRegUI.ProxyTestResult TestProxy()
		{
			if (!Settings.ProxyEnabled)
			{
				return JetRegUI.ProxyTestResult.ProxyNotNeeded;
			}

			try
			{
				Dns.GetHostAddresses(Settings.Address);
			}
			catch (SocketException)
			{
				return JetRegUI.ProxyTestResult.ProxyNameResolutionFailure;
			}

			try
			{
				using (TcpClient client = new TcpClient())
				{
					client.Connect(Settings.Address, Settings.Port);
				}
			}
			catch (SocketException)
			{
				return JetRegUI.ProxyTestResult.ProxyUnableToConnect;
			}

			return JetRegUI.ProxyTestResult.Success;
		}
	}
}
