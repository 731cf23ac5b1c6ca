/*
 * Returns the API version string along with the status fields inherited from BaseResult.
 */
using System;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class ApiVersionResult : BaseResult
    {

        /// <summary>
        /// Die Versionsnummer im Format 2.2.0
        /// </summary>
        public string Version { get; set; }


        public ApiVersionResult()
        {
            // Empty rather than null until a version is set.
            Version = "";

        }
    }

}
