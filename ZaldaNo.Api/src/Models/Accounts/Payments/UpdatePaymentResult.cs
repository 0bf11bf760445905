namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Reports whether the payment update changed anything.
    /// </summary>
    public class UpdatePaymentResult
    {
        /// <summary>
        /// True: some was updated . False: no change was applied.
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool Result { get; }

        /// <summary>
        /// false means no change was applied. It does not indicate an error.
        /// </summary>
        public UpdatePaymentResult(bool result)
        {
            Result = result;
        }
    }
}
