/*
 * Declares the feature-info lookup, optionally refreshed, and a user search by string.
 */
using TALMEVEL.CAPI.Types;

namespace TALMEVEL.CAPI.User
{
    public interface IclsMain
    {
        FxFeatureInfoResult GetFeatureInfo(bool refresh = false);
        FxUserFindResult Find(string searchString);
    }
}
