/*
 * Move-service error kinds, numbered by position from 0 to UnknownError at 12.
 * SubmitFailedDueToSharedMeterOwnerAllocation is 0 here but 0x160005 in ReasonCodeEnum.
 */
namespace ZaldaNo.Api.Models.MoveService
{
    public enum MoveServiceErrorEnum
    {
        SubmitFailedDueToSharedMeterOwnerAllocation,
        InactiveServiceForMoreThan2YearsPermitRequried,
        RequestAlreadyExists,
        MoveInAlreadyCreated,
        DSSRecipientCustomer,
        BPDataAlreadyExists,
        Other,
        InvalidAccountNumber,
        AccountIsLNP,
        AccountHasFTN,
        AccountHasAlreadyStartedDisconnection,
        AccountIsNonResidential,
        UnknownError
    }
}
