/*
 * Returns two lists of file extensions, Supported and Forbidden, both built from
 * BaseFileFormatItem and both created empty so that neither is null.
 */
using System.Collections.Generic;

namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    public class FileFormatsResult : BaseResult
    {
        public List<BaseFileFormatItem> Supported { get; set; }

        public List<BaseFileFormatItem> Forbidden { get; set; }


        public FileFormatsResult()
        {
            Supported = new List<BaseFileFormatItem>();
            Forbidden = new List<BaseFileFormatItem>();
        }
    }

}
