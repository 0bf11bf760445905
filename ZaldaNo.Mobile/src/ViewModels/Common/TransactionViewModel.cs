using ZaldaNo.Api.Models.Accounts.Activity;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// One row of account activity: the transaction, whether it shows, whether its details are
    /// expanded, and which links it offers.
    /// </summary>
    public class TransactionViewModel : BaseViewModel
    {
        public Transaction Model { get; }

        public bool ShowTransaction { get; set; } = true;

        public bool ShowDetails { get; set; }

        public string ExpandSymbol { get; set; } = "+";

        public bool ShowViewBillLink { get; }

        public bool ShowKubraPaymentLink { get; }

        public TransactionViewModel(Transaction model, bool showViewBillLink, bool showKubraPaymentLink)
        {
            Model = model;
            ShowViewBillLink = showViewBillLink;
            ShowKubraPaymentLink = showKubraPaymentLink;
        }
    }
}
