/*
 * Returns the reachable URL of a published document, on top of BaseResult.
 */
namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class PublishDocumentResult : BaseResult
    {

        /// <summary>
        /// Erreichbare URL
        /// </summary>
        public string PublicUrl { get; set; }

    }
}
