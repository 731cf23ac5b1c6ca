/*
 * Sends the informational calls, which pass no token, so their headers hold only the language,
 * version and id values. Each posts its envelope to CapiUrl, and the empty catch blocks leave
 * result null when posting throws.
 */
using Newtonsoft.Json.Linq;

using System;

namespace TALMEVEL.CAPI_v2
{
	public class Info : ClientBase<Info>
	{
		public JObject Echo(JObject parameters)
		{
			JObject result = null;
			// The caller's object becomes params unchanged, and null leaves the key out.
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Info.Echo, parameters);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
			}
			return result;
		}
		public JObject FileFormats()
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Info.FileFormats);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
			}
			return result;
		}
		public JObject GetInfo()
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Info.GetInfo);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
			}
			return result;
		}
		public JObject SupportedCountries()
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Info.SupportedCountries);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
			}
			return result;
		}
		
	}
}
