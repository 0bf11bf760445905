/*
 * Two payment status enums: PaymentStatus lists seventeen states by position, while
 * PaymentStatusEnum holds a shorter set in a different order.
 */
namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Payment status
    /// </summary>
    public enum PaymentStatus
    {
        Pending,
        Authorized,
        PreAuthorized,
        Refund,
        Refunded,
        Returned,
        Aborted,
        Scheduled,
        Approved,
        Rejected,
        Cancelled,
        Edited,
        Processing,
        Remit,
        Represented,
        Reversed,
        NotProcessed
    }
    /// <summary>
    /// Convert between these enums by name, not by number: Scheduled is 7 in PaymentStatus but 0
    /// here.
    /// </summary>
    public enum PaymentStatusEnum
    {
        Scheduled,
        Authorized,
        Cancelled,
        Rejected,
        Aborted,
        UnknownValue
    }
}
