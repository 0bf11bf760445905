/*
 * Represents one account activity entry: date, amount, balance, type, status, detail, action and
 * display text. All properties are settable and there is also a parameterless constructor, so it
 * can be filled property by property as well as through the full constructor.
 */
using System;

namespace ZaldaNo.Api.Models.Accounts.Activity
{
	public class Transaction
	{
		public DateTime Date { get; set; }

		public decimal Amount { get; set; }

		public decimal Balance { get; set; }

		public TransactionTypeEnum Type { get; set; }

		public TransactionStatusEnum Status { get; set; }

		public string Detail { get; set; }

		public TransactionActionEnum Action { get; set; }

		public bool AffectsBalance { get; set; }

		/// <summary>
		/// Neither constructor sets DisplayStatus or DisplayType, so they stay null until assigned.
		/// </summary>
		public string DisplayStatus { get; set; }

		public string DisplayType { get; set; }

		public Transaction(DateTime date, decimal amount, decimal balance, TransactionTypeEnum type, TransactionStatusEnum status,
			string detail, TransactionActionEnum action, bool affectsBalance)
		{
			Date = date;
			Amount = amount;
			Balance = balance;
			Type = type;
			Status = status;
			Detail = detail;
			Action = action;
			AffectsBalance = affectsBalance;
		}

		public Transaction()
		{
		}
	}
}
