/*
 * Holds HTTP settings for the whole process in static fields behind plain accessors: a proxy mode,
 * an optional proxy object and a timeout value.
 */
using System.Net;

namespace dalbeto.talmevel.WebApi.Client
{
	public static class ApplicationSettings
	{
		public enum ProxySettings
		{
			None = 0,
			Auto = 1,
			SystemDefault = 2,
			Userdefined = 3
		}

		private static ProxySettings _ProxySettings = ProxySettings.None;
		/// <summary>
		/// Null by default and stored independently of the Proxy mode, so setting one does not
		/// change the other.
		/// </summary>
		private static WebProxy _WebProxy = null;
		private static int _HttpTimeout = 100000;

		public static ProxySettings Proxy {
			get {
				return _ProxySettings;
			}
			set {
				_ProxySettings = value;
			}
		}

		public static WebProxy WebProxy {
			get {
				return _WebProxy;
			}
			set {
				_WebProxy = value;
			}
		}

		public static int HttpTimeout {
			get {
				return _HttpTimeout;
			}
			set {
				_HttpTimeout = value;
			}
		}
	}
}
