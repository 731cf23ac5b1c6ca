/*
 * Returns a single count of pending contact requests along with the BaseResult status fields.
 */
namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ContactPendingRequestCountResult : BaseResult
    {
        public int PendingContactRequests { get; set; }

    }
}
