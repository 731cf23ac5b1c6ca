/*
 * Describes one input field: its name, description, an int FieldType, and a regular expression
 * paired with an error message text. It derives from BaseResult, so each field also carries
 * Status, StatusMsg and Error.
 */
namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ServiceTemplateDeliveryFieldResult : BaseResult
    {
        public string Name { get; set; }

        public string Description { get; set; }

        public int FieldType { get; set; }

        public string RegEx { get; set; }

        public string RegExErrorMessage { get; set; }
    }
}
