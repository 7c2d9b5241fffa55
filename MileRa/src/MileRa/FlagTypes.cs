/*
 * Names flags that mix action-like members such as ApproveRequest and RemoveMember with state-like
 * ones such as Active, Unlocked and ShowInInventory. Values are not single bits, so combining them
 * with bitwise OR gives no usable set.
 */
namespace MileRa
{
    public enum FlagTypes
    {
        ApproveRequest = 1911267204,
        RemoveMember = 767440042,
        SetRecruitStatus = -438029969,
        SetMemberLevel = 926062821,
        RequiredToSubjugate = 343264302,
        ReleaseVassal = 253877405,
        ApproveMergeRequest = 969352223,
        Active = 1142539387,
        Unlocked = 952597924,
        /// <summary>
        /// Default is an ordinary member with a nonzero value and differs from default(FlagTypes),
        /// which is 0.
        /// </summary>
        Default = 602145082,
        ShowInInventory = 698760327,
        SiegeSuccess = 217974387,
        ManageAlliance = 1363192566,
    }
}
