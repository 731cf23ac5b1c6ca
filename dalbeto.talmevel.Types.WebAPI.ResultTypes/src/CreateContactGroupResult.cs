/*
 * Echoes back a newly created contact group: its creation time as an ISO string, its name, its
 * Guid and its SID, plus the BaseResult status.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class CreateContactGroupResult : BaseResult
    {
        /// <summary>
        /// ISO formatiert. Bsp: "2013-02-23T10:32:01"
        /// </summary>
        public string Created { get; set; }

        public string Name { get; set; }

        public Guid Id { get; set; }

        public string SID { get; set; }
    }
}
