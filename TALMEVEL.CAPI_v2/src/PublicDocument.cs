/*
 * Reaches the public endpoints under CapiUrl with plain URLs instead of the RPC envelope. Details
 * fetches JSON via Get with no body, while Document, Page and Thumb download straight to the given
 * file and report success as a bool. No token header is sent, and thrown exceptions become null or
 * false.
 */
using System;
using System.IO;
using TALMEVEL.CAPI_v2;
using Newtonsoft.Json.Linq;

namespace TALMEVEL.CAPI_v2
{
	public class PublicDocument : ClientBase<PublicDocument>
	{
		public JObject Details(Guid DocumentId)
		{
			JObject result = null;
			string url = string.Format("{0}/public/details?id={1}", CapiUrl, DocumentId);
			try
			{
				result = this.Get(url, null);
			}
			catch (Exception)
			{
				result = null;
			}
			return result;
		}
		public bool Document(Guid DocumentId, FileInfo info)
		{
			bool result = false;
			string url = string.Format("{0}/public/document?id={1}", CapiUrl, DocumentId);
			try
			{
				result = this.GetFile(url, info);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}
		public bool Page(Guid DocumentId, int pageindex, int zoom, FileInfo info)
		{
			bool result = false;
			// E.g. page 2 at zoom 100 gives "{CapiUrl}/public/page?id={guid}&p=2&z=100", with the
			// Guid in its default hyphenated format.
			string url = string.Format("{0}/public/page?id={1}&p={2}&z={3}", CapiUrl, DocumentId, pageindex, zoom);
			try
			{
				result = this.GetFile(url, info);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}

		public bool Thumb(Guid DocumentId, int pageindex, int zoom, FileInfo info)
		{
			bool result = false;
			string url = string.Format("{0}/public/thumb?id={1}&p={2}&z={3}", CapiUrl, DocumentId, pageindex, zoom);
			try
			{
				result = this.GetFile(url, info);
			}
			catch (Exception)
			{
				result = false;
			}
			return result;
		}
	}
}
