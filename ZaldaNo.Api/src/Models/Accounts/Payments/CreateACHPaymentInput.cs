using System;
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Accounts.Payments
{
    /// <summary>
    /// Request to pay by bank transfer (ACH).
    /// </summary>
    public class CreateACHPaymentInput
    {
        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string Token { get; }

        /// <summary>
        /// 
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        [Required]
        public DateTime Date { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        [Required]
        public string BankRoutingNumber { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        [Required]
        public string BankAccountNumber { get; }

        /// <summary>
        /// 
        /// 	in: number ($double)
        /// 	out: number ($double)
        /// </summary>
        [Required]
        public decimal Amount { get; }

        /// <summary>
        /// 
        /// 	in: number ($double)
        /// 	out: number ($double)
        /// </summary>
        public decimal GoodNeighborFundContribution { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string ConfirmationEmail { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        [Required]
        public string Timestamp { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public string BankAccountId { get; }
        /// <summary>
        /// Amount and GoodNeighborFundContribution are separate values, for example 100.00 and
        /// 1.00. Timestamp is passed through as an opaque string. BankAccountId is not among the
        /// parameters.
        /// </summary>
        public CreateACHPaymentInput(string token, DateTime date, string bankRoutingNumber, string bankAccountNumber, decimal amount, decimal goodNeighborFundContribution, string confirmationEmail, string timestamp)
        {
            Token = token;
            Date = date;
            BankRoutingNumber = bankRoutingNumber;
            BankAccountNumber = bankAccountNumber;
            Amount = amount;
            GoodNeighborFundContribution = goodNeighborFundContribution;
            ConfirmationEmail = confirmationEmail;
            Timestamp = timestamp;
        }
    }
}
