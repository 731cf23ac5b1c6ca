/*
 * Returns a delivery template as a list of field descriptions. Fields starts empty, and each entry
 * is itself a BaseResult.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ServiceTemplateDeliveryResult : BaseResult
    {
        public List<ServiceTemplateDeliveryFieldResult> Fields { get; set; }


        public ServiceTemplateDeliveryResult()
        {
            Fields = new List<ServiceTemplateDeliveryFieldResult>();
        }
    }
}
