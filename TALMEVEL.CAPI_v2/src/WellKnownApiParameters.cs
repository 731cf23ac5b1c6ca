/*
 * Holds the API's fixed names in nested structs. Function names are grouped by area, and Parameter
 * holds values for document listing types and request-url actions. Every name is a static
 * expression-bodied property, so no instance is needed to read one. Only CreateSearchQuery builds
 * data: it puts field and value keys in a JObject and adds folder_id when a non-empty Guid is
 * given.
 */
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Security.Policy;

namespace TALMEVEL.CAPI_v2
{
    /// <summary>
    /// This struct has no members of its own beyond the nested structs, so callers use full paths
    /// such as WellKnownApiParameters.Function.Auth.RequestToken.
    /// </summary>
    public struct WellKnownApiParameters
    {
        /// <summary>
        /// Each name has the form area.action, where the area is the nested struct's name in lower
        /// case; for example, Folder.Create yields folder.create and PublicDocument.Page yields
        /// publicdocument.page.
        /// </summary>
        public struct Function
        {
            public struct Auth
            {
                /// <summary>
                /// These are wire names of the API functions and are separate from the RequestToken
                /// method declared in Auth_v2.IclsMain.
                /// </summary>
                public static string DeleteToken => "auth.delete_token";
                public static string KeepAlive => "auth.keep_alive";
                public static string RequestToken => "auth.request_token";
            }

            public struct Document
            {
                public static string ChangeDocType => "document.change_doc_type";
                public static string Details => "document.details";
                public static string List => "document.list";
                public static string Move => "document.move";
                public static string Rename => "document.rename";
                public static string RequestUrl => "document.request_url";
                public static string Search => "document.search";
                public static string UpdateAttributes => "document.update_attributes";
                public static string UpdateDescription => "document.update_description";
            }

            public struct Folder
            {
                public static string Create => "folder.create";
                public static string Delete => "folder.delete";
                public static string List => "folder.list";
                public static string Move => "folder.move";
                public static string Rename => "folder.rename";
                public static string Root => "folder.root";
            }

            public struct Info
            {
                public static string Echo => "info.echo";
                public static string FileFormats => "info.file_formats";
                /// <summary>
                /// The property is named GetInfo, but the action part of its string is info, not
                /// get_info.
                /// </summary>
                public static string GetInfo => "info.info";
                public static string SupportedCountries => "info.supported_countries";
            }

            public struct Legal
            {
                public static string AcceptPp => "legal.accept_pp";
                public static string AcceptTac => "legal.accept_tac";
                public static string HistoryPp => "legal.history_pp";
                public static string HistoryTac => "legal.history_tac";
                public static string Imprint => "legal.imprint";
                public static string SendPp => "legal.send_pp";
                public static string SendTac => "legal.send_tac";
                public static string ShowPp => "legal.show_pp";
                public static string ShowTac => "legal.show_tac";
            }

            public struct PublicDocument
            {
                public static string Details => "publicdocument.details";
                public static string Document => "publicdocument.document";
                public static string Page => "publicdocument.page";
                public static string Thumb => "publicdocument.thumb";
            }
        }

        /// <summary>
        /// Document.List and Document.RequestUrl carry the names of the functions document.list and
        /// document.request_url.
        /// </summary>
        public struct Parameter
        {
            public struct Document
            {
                public struct Search
                {
                    /// <summary>
                    /// CreateSearchQuery is an instance method on a field-less struct, so callers
                    /// write new Search().CreateSearchQuery(...). A default folderid equals
                    /// Guid.Empty and means no folder, so folder_id is left out.
                    /// </summary>
                    public JObject CreateSearchQuery(string field, string value, Guid folderid = default(Guid))
                    {
                        JObject parameter;

                        parameter = new JObject();
                        // Each key is added exactly once, so JObject.Add never meets a duplicate
                        // name here.
                        parameter.Add("field", field);
                        parameter.Add("value", value);
                        // For example, ("name", "invoice") yields
                        // {"field":"name","value":"invoice"}, and a non-empty Guid g also adds
                        // "folder_id": g as a Guid-typed value.
                        if (folderid != default(Guid))
                            parameter.Add("folder_id", folderid);

                        return parameter;
                    }
                }
                public struct List
                {
                    public struct Type
                    {
                        /// <summary>
                        /// These list types are lowercase wire strings, and AuditProof maps to
                        /// audit_proof.
                        /// </summary>
                        public static string All => "all";
                        public static string Deleted => "deleted";
                        public static string Offline => "offline";
                        public static string Shared => "shared";
                        public static string AuditProof => "audit_proof";
                    }
                }
                public struct RequestUrl
                {
                    public struct Action
                    {
                        /// <summary>
                        /// Unlike Function names, these actions are bare lowercase words with no
                        /// area prefix.
                        /// </summary>
                        public static string Upload => "upload";
                        public static string Download => "download";
                        public static string Delete => "delete";
                        public static string Pdf => "pdf";
                        public static string Ocr => "ocr";
                        public static string Thumb => "thumb";
                        public static string Page => "page";
                        public static string Version => "version";
                    }
                }
            }

        }
    }
}
