/*
 * Sends the legal calls to the RPC endpoint. Each of the nine methods takes only a token and
 * builds an envelope without params through CreateRequestObject. It posts that envelope to CapiUrl
 * and returns the parsed reply, or null if posting throws. The methods differ only in the function
 * name they send.
 */
using Newtonsoft.Json.Linq;

using System;

namespace TALMEVEL.CAPI_v2
{
	public class Legal : ClientBase<Legal>
	{
		public JObject AcceptPp(string token)
		{
			JObject result = null;
			// Passing null for params keeps the params key out of the request sequence; a
			// non-empty token lands in the header.
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.AcceptPp, null, token);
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
		public JObject AcceptTac(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.AcceptTac, null, token);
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
		/// <summary>
		/// A null or empty token produces a header without a token key, and the call is still
		/// posted.
		/// </summary>
		public JObject HistoryPp(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.HistoryPp, null, token);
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
		public JObject HistoryTac(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.HistoryTac, null, token);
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
		/// <summary>
		/// The token is put into the header unchanged, as in the other methods here.
		/// </summary>
		public JObject Imprint(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.Imprint, null, token);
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
		public JObject SendPp(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.SendPp, null, token);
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
		public JObject SendTac(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.SendTac, null, token);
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
		public JObject ShowPp(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.ShowPp, null, token);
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
		public JObject ShowTac(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Legal.ShowTac, null, token);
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
