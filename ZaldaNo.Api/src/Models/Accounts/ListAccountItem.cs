using ZaldaNo.Common;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Summary row for one account in a list of accounts.
    /// </summary>
    public class ListAccountItem
    {
        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public AccountNumber Number { get; }

        /// <summary>
        /// 
        /// 	in: number
        /// 	out: number
        /// </summary>
        public int CheckDigit { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsActive { get; }

        /// <summary>
        /// 
        /// 	in: [#Address]
        /// 	out: [#Address]
        /// </summary>
        public Address ServiceAddress { get; }

        /// <summary>
        /// 
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal? AmountDue { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Token { get; }

        /// <summary>
        /// Masked service address
        /// 	in: [#Address]
        /// 	out: [#Address]
        /// </summary>
        public Address MaskedServiceAddress { get; }

        /// <summary>
        /// Masked account number
        /// 	in: string
        /// 	out: string
        /// </summary>
        public AccountNumber MaskedNumber { get; }

        /// <summary>
        /// The masked address and number default to null, so callers that do not supply them get no
        /// masked values. The unmasked fields are always set.
        /// </summary>
        public ListAccountItem(AccountNumber number, int checkDigit, bool? isActive, Address serviceAddress, decimal? amountDue, string token, Address maskedServiceAddress = null, AccountNumber maskedNumber = null)
        {
            Number = number;
            CheckDigit = checkDigit;
            IsActive = isActive;
            ServiceAddress = serviceAddress;
            AmountDue = amountDue;
            Token = token;
            MaskedServiceAddress = maskedServiceAddress;
            MaskedNumber = maskedNumber;
        }
    }
}
