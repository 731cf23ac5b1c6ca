namespace dalbeto.talmevel.Types.WebAPI.ResultTypes
{
    /// <summary>
    /// Answer of a request that no part of the program reads yet: only the common result fields.
    /// </summary>
    public class UserProfileResult : BaseResult
    {
    }
}
