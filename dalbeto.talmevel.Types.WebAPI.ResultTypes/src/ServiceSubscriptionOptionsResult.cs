/*
 * Returns a subscription's Guid and a flag for delivering unencrypted.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ServiceSubscriptionOptionsResult : BaseResult
    {
        public Guid SubscriptionId { get; set; }

        public bool DeliverUnencrypted { get; set; }
    }
}
