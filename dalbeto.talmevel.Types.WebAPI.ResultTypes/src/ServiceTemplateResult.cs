/*
 * Holds a service template as a list of field definitions, each a ServiceTemplateFieldResult; the
 * list starts empty on construction.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ServiceTemplateResult : BaseResult
    {
        /// <summary>
        /// Felddefinitionen
        /// </summary>
        public List<ServiceTemplateFieldResult> Fields { get; set; }

        public ServiceTemplateResult()
        {
            Fields = new List<ServiceTemplateFieldResult>();
        }
    }
}
