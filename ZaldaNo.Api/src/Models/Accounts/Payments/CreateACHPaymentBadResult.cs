using ZaldaNo.Common;


namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Extra data returned when an ACH payment request is rejected.
    /// </summary>
    public class CreateACHPaymentBadResult
    {
        /// <summary>
        /// Collective account number with check digit. Only collective accounts will return this value.
        /// 	in: string ($CreateACHPaymentBad[CollectiveAccountNumber])
        /// 	out: string ($CreateACHPaymentBad[CollectiveAccountNumber])
        /// </summary>
        public AccountNumber CollectiveAccountNumber { get; }

        /// <summary>
        /// Per the property note, only collective accounts return a number, so this is otherwise
        /// null.
        /// </summary>
        public CreateACHPaymentBadResult(AccountNumber collectiveAccountNumber)
        {
            CollectiveAccountNumber = collectiveAccountNumber;
        }
    }
}
