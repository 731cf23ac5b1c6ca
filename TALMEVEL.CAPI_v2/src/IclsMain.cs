/*
 * Groups the Auth_v2 and Document_v2 contracts as two read-only properties.
 */
using TALMEVEL.SQL.DomainModel;
using Newtonsoft.Json.Linq;

namespace TALMEVEL.CAPI_v2
{
    public interface IclsMain
    {   
        Auth_v2.IclsMain Auth { get; }
        Document_v2.IclsMain Document { get; }
    }
}
