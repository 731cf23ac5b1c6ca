/*
 * Carries customer information text in a given language, with a flag that marks whether Text holds
 * HTML.
 */
namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class CustomerInformationResult : BaseResult
    {
        public string Language { get; set; }

        public string Text { get; set; }

        public bool TextIsHtml { get; set; }
    }
}
