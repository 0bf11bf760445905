using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels
{
    /// <summary>
    /// One row of account activity: the transaction, whether the row is shown (filters and
    /// search), whether its details are expanded, and which of its links (bill, payment) it offers.
    /// </summary>
    public class TransactionViewModel : BaseViewModel
    {
        private bool _showTransaction = true;
        private bool _showDetails;
        private string _expandSymbol = "+";

        public Transaction Model { get; }

        public bool ShowViewBillLink { get; }

        public bool ShowKubraPaymentLink { get; }

        public bool ShowTransaction
        {
            get => _showTransaction;
            set => SetProperty(ref _showTransaction, value);
        }

        public bool ShowDetails
        {
            get => _showDetails;
            set => SetProperty(ref _showDetails, value);
        }

        public string ExpandSymbol
        {
            get => _expandSymbol;
            set => SetProperty(ref _expandSymbol, value);
        }

        public TransactionViewModel(Transaction model, bool showViewBillLink, bool showKubraPaymentLink)
        {
            Model = model;
            ShowViewBillLink = showViewBillLink;
            ShowKubraPaymentLink = showKubraPaymentLink;
        }
    }
}
