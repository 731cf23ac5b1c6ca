/*
 * Sends the folder calls to the RPC endpoint. Each method builds params, adds the token header via
 * CreateRequestObject, posts to CapiUrl and returns the parsed reply, or null if posting throws.
 */
using Newtonsoft.Json.Linq;

using System;

namespace TALMEVEL.CAPI_v2
{
	public class Folder : ClientBase<Folder>
	{
		public JObject Create(string name, string token, Guid parentfolderid = default(Guid))
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("name", name);
			// Guid.Empty, the default, leaves out the parent key; any other id is sent as parent.
			if (parentfolderid != default(Guid))
			{
				jparams.Add("parent", parentfolderid);
			}
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Folder.Create, jparams, token);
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
		/// folder_id is sent even when it is Guid.Empty, because no check is made here.
		/// </summary>
		public JObject Delete(Guid folderid, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("folder_id", folderid);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Folder.Delete, jparams, token);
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
		/// Sends the same folder_id-only params as Delete; only the function name differs.
		/// </summary>
		public JObject List(Guid folderid, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("folder_id", folderid);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Folder.List, jparams, token);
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
		/// Unlike Create, Move sends parent even when it is Guid.Empty.
		/// </summary>
		public JObject Move(Guid folderid, Guid parentfolderid, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("folder_id", folderid);
			jparams.Add("parent", parentfolderid);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Folder.Move, jparams, token);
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
		public JObject Rename(Guid folderid, string name, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("folder_id", folderid);
			jparams.Add("name", name);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Folder.Rename, jparams, token);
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
		/// Sends no params, only the token header, so the sequence holds just sequence, id and
		/// method.
		/// </summary>
		public JObject Root(string token)
		{
			JObject result = null;
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Folder.Root, null, token);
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
