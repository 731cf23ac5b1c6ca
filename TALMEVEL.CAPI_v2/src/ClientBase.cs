/*
 * Supplies the shared plumbing for the RPC client singletons, one lazily created instance per
 * subclass T. Every read of Instance reloads the endpoint URL and the header values into static
 * fields, from app settings and the language config. A call builds an envelope with
 * CreateRequestObject, made of a header object plus a one-entry request array. Send serialises the
 * envelope, passes it to DalsavelRequest.Send and parses the reply text back into a JObject.
 * GetResultFromResponse then reads a typed result from one response entry when its status is 200.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Configuration;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TALMEVEL.XMLConfig;

namespace TALMEVEL.CAPI_v2
{
	public abstract class ClientBase<T> where T : class, new()
	{
		/// <summary>
		/// Static fields of a generic class exist once per closed type, so ClientBase&lt;Auth&gt;
		/// and ClientBase&lt;Document&gt; each hold their own instance, URL and header values.
		/// </summary>
		private static T _instance;
		private static string _capiUrl;
		private static string _logPath;

		private static string _developerId;
		private static string _applicationId;
		private static string _applicationVersion;
		private static string _deviceId;
		private static string _language;

		/// <summary>
		/// Reruns SetConfigurationParameters on every get, rewriting the static URL and header
		/// fields each time; only the instance itself is created just once.
		/// </summary>
		public static T Instance
		{
			get
			{
				SetConfigurationParameters();
				if (_instance == null)
					_instance = new T();
				return _instance;
			}
		}
		public string CapiUrl
		{
			get
			{
				return _capiUrl;
			}
		}
		public string DeveloperId
		{
			get
			{
				return _developerId;
			}
		}
		public string ApplicationId
		{
			get
			{
				return _applicationId;
			}
		}
		public string ApplicationVersion
		{
			get
			{
				return _applicationVersion;
			}
		}
		public string DeviceId
		{
			get
			{
				return _deviceId;
			}
		}
		public string Language
		{
			get
			{
				return _language;
			}
		}

		#region set default values for capi call

		private static void SetConfigurationParameters()
		{
			SetBaseUrl();
			SetApiCredentials();
		}
		private static void SetBaseUrl()
		{
			const string defaultDomain = "rpc.docvault.example";
			const string defaultPort = "443";
			try
			{
				// A configured RpcUrl (appSetting) is used as it is; else the System switch below.
				if (!string.IsNullOrEmpty(ConfigurationManager.AppSettings["RpcUrl"]))
				{
					_capiUrl = ConfigurationManager.AppSettings["RpcUrl"];
					return;
				}
				bool useSecure = true;
				string domain = defaultDomain;
				string port = defaultPort;

				// If the System setting is absent, ToLower throws; the catch shows the message in
				// a dialog and rethrows, so reading Instance fails.
				String _system = ConfigurationManager.AppSettings["System"].ToLower();

				switch (_system)
				{
					case "staging":
						useSecure = true;
						domain = "rpc.staging.docvault.example";
						port = "443";
						break;

					case "qa":
						useSecure = true;
						domain = "rpc.qa.docvault.example";
						port = "443";
						break;

					case "dev":
						useSecure = true;
						domain = "rpc.dev.docvault.example";
						port = "443";
						break;

					default:
						useSecure = true;
						domain = defaultDomain;
						port = defaultPort;
						break;
				}
				string secure = useSecure ? "https://" : "http://";

				_capiUrl = string.Format("{0}{1}:{2}/rpc", secure, domain, port);
			}
			catch (Exception ex)
			{
				MessageBox.Show(ex.Message);
				throw;
			}
		}

		private static void SetApiCredentials()
		{
			try
			{
				_developerId = "YOUR_DEVELOPER_ID";

				_applicationId = "YOUR_APPLICATION_ID";

				// The alternate application id is used only when the Portable key exists and its
				// value is "false" in any letter case.
				if (ConfigurationManager.AppSettings.AllKeys.Contains("Portable"))
					if (ConfigurationManager.AppSettings["Portable"].ToLower() == "false")
						_applicationId = "YOUR_ALTERNATE_APPLICATION_ID";

				_applicationVersion = Application.ProductVersion;
				_deviceId = System.Environment.MachineName;
				_language = "en";

				ConfigBase<Language>.Instance.Load();
				// LangId defaults to "en", and its first two letters become the language: "de-DE"
				// gives "de", while a value under two letters leaves "en". Any exception in this
				// method is swallowed, keeping whatever fields were set before it.
				string _langId = ConfigBase<Language>.Instance.ConfSectionDic["Language"].GetSettingValue("LangId", "en");

				if (!string.IsNullOrEmpty(_langId) && _langId.Length >= 2)
				{
					_language = _langId.Substring(0, 2);
				}
			}
			catch (Exception)
			{ }
		}
		/// <summary>
		/// Builds the header object sent with every call; the token key is added only for a
		/// non-empty token.
		/// </summary>
		private JObject CreateHeaders(string token = null)
		{
			JObject jheaders = new JObject();
			jheaders.Add("lang", _language);
			jheaders.Add("appver", _applicationVersion);
			jheaders.Add("devid", _developerId);
			jheaders.Add("deviceid", _deviceId);
			jheaders.Add("appid", _applicationId);

			if (!string.IsNullOrEmpty(token))
			{
				jheaders.Add("token", token);
			}

			return jheaders;
		}
		#endregion
		#region Common CAPI call
		private JObject CreateSequence(string method, int sequence = 0, int id = 1, JObject parameters = null)
		{
			JObject jsequence = new JObject();
			jsequence.Add("sequence", sequence);
			jsequence.Add("id", id);
			jsequence.Add("method", method);
			if (parameters != null)
			{
				jsequence.Add("params", parameters);
			}
			return jsequence;
		}
		/// <summary>
		/// The request array always holds exactly one entry with sequence 0 and id 1, which matches
		/// the default index 0 in GetResultFromResponse.
		/// </summary>
		private JArray CreateRequest(string method, JObject parameters = null)
		{
			JArray jrequest = new JArray();
			JObject jsequence = CreateSequence(method, 0, 1, parameters);
			jrequest.Add(jsequence);
			return jrequest;
		}
		/// <summary>
		/// Resulting shape: {header:{lang, appver, devid, deviceid, appid[, token]},
		/// request:[{sequence, id, method[, params]}]}.
		/// </summary>
		public JObject CreateRequestObject(string method, JObject parameters = null, string token = null)
		{
			JObject jheaders = CreateHeaders(token);
			JArray jrequest = CreateRequest(method, parameters);

			JObject jobj = new JObject()
			{
				{"header" ,  jheaders },
				{"request" ,  jrequest },
			};
			return jobj;
		}
		public JObject Get(string url, JObject body)
		{
			return Send("GET", url, body);
		}
		public JObject Post(String url, JObject body)
		{
			return Send("POST", url, body);
		}
		public JObject PostFile(String url, FileInfo info)
		{
			return SendFile(url, info);
		}
		public bool GetFile(String url, FileInfo info)
		{
			return DownloadFile(url, info);
		}
		/// <summary>
		/// Exceptions from DalsavelRequest.Send are not caught here and reach the caller; only an
		/// unparsable reply turns into null. A null body is passed on as a null string.
		/// </summary>
		private JObject Send(string method, string url, JObject body)
		{
			JObject jresult = null;
			string response = null;
			string strbody = null;

			if (body != null)
			{
                strbody = JsonConvert.SerializeObject(body);
            }
			response = DalsavelRequest.Send(url, method, "application/json", null, strbody, null, null, true);
			try
			{
				jresult = JsonConvert.DeserializeObject<JObject>(response);
			}
			catch (Exception)
			{
				jresult = null;
			}
			return jresult;
		}
		private JObject SendFile(string url, FileInfo info)
		{
			JObject result = null;
			string response = null;

			response = DalsavelRequest.UploadFile_WithResponse(url, info.FullName);
			try
			{
				result = JsonConvert.DeserializeObject<JObject>(response);
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
		private bool DownloadFile(string url, FileInfo info)
		{
			return DalsavelRequest.DownloadFile(url, info.FullName);
		}
		/// <summary>
		/// Returns default(T) when the reply is null, the chosen response entry is null, its status
		/// is not 200, it has no result, or the result can't be converted to T.
		/// </summary>
		public T GetResultFromResponse<T>(JObject response, int index = 0)
		{
			T value;
			value = default(T);
			if (response != null)
			{
				JObject jres = (JObject)response["response"][index];
				if (jres != null)
				{
					int status = (int)jres["status"];
					if (status == 200)
					{
						JToken jtoken = jres["result"];
						if (jtoken != null)
						{
							try
							{
								value = jtoken.Value<T>();
							}
							catch (Exception)
							{
								value = default(T);
							}
						}
					}
				}
			}
			return value;
		}
		#endregion
	}
}
