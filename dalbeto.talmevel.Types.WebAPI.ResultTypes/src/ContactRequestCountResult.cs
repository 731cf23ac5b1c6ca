/*
 * Returns a single count of contact requests along with the BaseResult status fields.
 */
namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ContactRequestCountResult : BaseResult
    {
        public int ContactRequests { get; set; }

    }
}
