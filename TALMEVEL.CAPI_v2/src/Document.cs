/*
 * Sends the document calls to the RPC endpoint. Each method fills a params object, wraps it with
 * the token via CreateRequestObject, posts it to CapiUrl and returns the parsed reply, or null if
 * posting throws. The second UpdateAttributes overload sends the UpdateDescription function.
 */
using Newtonsoft.Json.Linq;

using System;

namespace TALMEVEL.CAPI_v2
{
	public class Document : ClientBase<Document>
	{
		public JObject ChangeDocType(Guid DocumentId, Guid DocumentTypeId, JObject attributes, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("document_id", DocumentId);
			jparams.Add("document_type_id", DocumentTypeId);
			jparams.Add("attributes", attributes);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.ChangeDocType, jparams, token);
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
		/// The type string is sent as given; the reply is not inspected here, and callers can read
		/// it with GetResultFromResponse.
		/// </summary>
		public JObject List(string type, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("type", type);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.List, jparams, token);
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
		/// Both ids are always sent, Guid.Empty included.
		/// </summary>
		public JObject Move(Guid documentid, Guid folderid, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("document_id", documentid);
			jparams.Add("folder_id", folderid);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.Move, jparams, token);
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
		public JObject Rename(Guid documentid, string name, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("document_id", documentid);
			jparams.Add("name", name);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.Rename, jparams, token);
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
		/// Optional arguments use sentinels: default(Guid), -1 for numbers and null for strings
		/// each leave their key out. E.g. version 0 is sent as "version":0, while the default -1
		/// omits it, so an empty Guid can never be sent for these keys.
		/// </summary>
		public JObject RequestUrl(string action, string token, Guid documenttypeid = default(Guid), Guid folderid = default(Guid), Guid documentid = default(Guid), int version = -1, int page = -1, int zoom = -1, string filename = null, Guid keyid = default(Guid), string keypass = null)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("action", action);

			if (documenttypeid != default(Guid))
			{
				jparams.Add("document_type", documenttypeid);
			}
			if (folderid != default(Guid))
			{
				jparams.Add("folder_id", folderid);
			}
			if (documentid != default(Guid))
			{
				jparams.Add("document_id", documentid);
			}
			// Zero is a valid value for version, page and zoom; only negative values are dropped.
			if (version > -1)
			{
				jparams.Add("version", version);
			}
			if (page > -1)
			{
				jparams.Add("page", page);
			}
			if (zoom > -1)
			{
				jparams.Add("zoom", zoom);
			}
			if (filename != null)
			{
				jparams.Add("file_name", filename);
			}
			if (keyid != default(Guid))
			{
				jparams.Add("key_id", keyid);
			}
			if (keypass != null)
			{
				jparams.Add("key_pass", keypass);
			}

			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.RequestUrl, jparams, token);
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
		/// The query is passed as a Guid, which Json.NET writes as its string form.
		/// </summary>
		public JObject Search(Guid query, bool shared, bool details, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("query", query);
			jparams.Add("shared", shared);
			jparams.Add("details", details);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.Search, jparams, token);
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
		/// The attributes object is placed under params as given; unlike the description overload,
		/// no version is sent.
		/// </summary>
		public JObject UpdateAttributes(Guid documentid, JObject attributes, string token)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("document_id", documentid);
			jparams.Add("attributes", attributes);
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.UpdateAttributes, jparams, token);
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
		/// Posts UpdateDescription, not UpdateAttributes, and adds version only when it is 0 or
		/// more.
		/// </summary>
		public JObject UpdateAttributes(Guid documentid, string description, string token, int version = -1)
		{
			JObject result = null;
			JObject jparams = new JObject();
			jparams.Add("document_id", documentid);
			jparams.Add("description", description);
			if (version > -1)
			{
				jparams.Add("version", version);
			}
			JObject jobj = CreateRequestObject(WellKnownApiParameters.Function.Document.UpdateDescription, jparams, token);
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
