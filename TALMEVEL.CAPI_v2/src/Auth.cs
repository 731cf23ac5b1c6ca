/*
 * Sends the authentication calls to the RPC endpoint: each method builds an envelope with
 * CreateRequestObject, posts it to CapiUrl and returns the parsed reply, or null if posting
 * throws.
 */
using System;
using Newtonsoft.Json.Linq;

namespace TALMEVEL.CAPI_v2
{
	public class Auth : ClientBase<Auth>
	{
		public JObject DeleteToken(string token)
		{
			JObject result = null;
			// The token goes into the envelope header, not into params, and this request carries
			// no params at all.
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Auth.DeleteToken, null, token);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
		public JObject KeepAlive(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Auth.KeepAlive, null, token);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
		public JObject RequestToken(string username, string password)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("username", username);
			jparams.Add("password", password);
			// No token is passed here, so the header carries none.
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Auth.RequestToken, jparams);
			try
			{
				result = this.Post(CapiUrl, jobj);
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
	}
}
