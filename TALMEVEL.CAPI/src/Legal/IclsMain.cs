/*
 * Declares access to the terms and conditions, their acceptance and the business-account check.
 */
using TALMEVEL.CAPI.Types;

namespace TALMEVEL.CAPI.Legal
{
    public interface IclsMain
    {
        FxShowTacResult ShowTac();
        FxShowTacResult ShowBusinessTac();
        bool AcceptTaC();
        bool IsBusinessAccount();
    }
}
