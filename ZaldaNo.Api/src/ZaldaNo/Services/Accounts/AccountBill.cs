/*
 * Immutable bill record with a bill date, an optional due date and the amount due. The charges are
 * broken down into electric and gas supply and delivery charges, other charges and taxes.
 */
using System;

namespace ZaldaNo.Services.Accounts
{
    public class AccountBill
    {

        /// <summary>
        /// DueDate is nullable while BillDate is not, so a bill can exist without a due date.
        /// </summary>
        public DateTime? DueDate { get; }
        public DateTime BillDate { get; }
        public decimal AmountDue { get; }

        public decimal ElectricSupplyCharges { get; }

        public decimal ElectricDeliveryCharges { get; }

        public decimal GasSupplyCharges { get; }

        public decimal GasDeliveryCharges { get; }

        public decimal OtherCharges { get; }

        public decimal Taxes { get; }

        /// <summary>
        /// Stores each amount as given. Nothing here checks that the breakdown adds up to AmountDue
        /// or that DueDate falls after BillDate.
        /// </summary>
        public AccountBill(DateTime? dueDate, DateTime billDate, decimal amountDue,
            decimal electricSupplyCharges, decimal electricDeliveryCharges, decimal gasSupplyCharges,
            decimal gasDeliveryCharges, decimal otherCharges, decimal taxes)
        {
            DueDate = dueDate;
            AmountDue = amountDue;
            BillDate = billDate;
            ElectricSupplyCharges = electricSupplyCharges;
            ElectricDeliveryCharges = electricDeliveryCharges;
            GasSupplyCharges = gasSupplyCharges;
            GasDeliveryCharges = gasDeliveryCharges;
            OtherCharges = otherCharges;
            Taxes = taxes;
        }

    }
}
