/*
 * Gives the screen's three info popups their header and content. The total-payments pair forwards
 * to the title and information template loaders. Total charges and balance build a bound label in
 * code through PopupHeader and PopupContent, taking text from the named view-model property and
 * colours per app theme from static resources.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// The popup loaders the layout (.Layout) names: the total payments ones are .TotalPaymentsPopup's templates, the
    /// total charges ones AccountBudgetBillingDetailsView.xaml's DLTemplate and TotalTemplate, the
    /// balance ones the PopupView of .BalancePopup.xaml.
    /// </summary>
    public partial class AccountBudgetBillingDetailsView
    {
        private object LoadTotalPaymentsPopupHeader() => LoadTotalPaymentsTitleTemplate();

        private object LoadTotalPaymentsPopupContent() => LoadTotalPaymentsInformationTemplate();

        private object LoadTotalChargesPopupHeader() => PopupHeader("AccountBudgetBillingDetailsViewTotalChargesTxt");

        /// <summary>
        /// Light theme uses LText and dark uses Dtext; the balance popup below passes the two keys
        /// the other way round.
        /// </summary>
        private object LoadTotalChargesPopupContent() => PopupContent("TotalChargesInformation", "LText", "Dtext");

        private object LoadBalancePopupHeader() => PopupHeader("AccountBudgetBillingDetailsViewBalanceTxt");

        private object LoadBalancePopupContent() => PopupContent("BalanceInformation", "Dtext", "LText");

        /// <summary>
        /// Title-size text, Primary on the light theme and LText on the dark one.
        /// </summary>
        private Label PopupHeader(string textPath)
        {
            var label = new Label { Padding = new Thickness(10), FontSize = Device.GetNamedSize(NamedSize.Title, typeof(Label)) };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetAppThemeColor(Label.TextColorProperty, (Color)FindStaticResource("Primary"), (Color)FindStaticResource("LText"));
            return label;
        }

        /// <summary>
        /// The label sits in a stack padded on the sides and bottom only, leaving the top to the
        /// header.
        /// </summary>
        private StackLayout PopupContent(string textPath, string lightColor, string darkColor)
        {
            var label = new Label { LineHeight = 1.2, FontSize = 18 };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetAppThemeColor(Label.TextColorProperty, (Color)FindStaticResource(lightColor), (Color)FindStaticResource(darkColor));
            var layout = new StackLayout { Padding = new Thickness(10, 0, 10, 10) };
            layout.Children.Add(label);
            return layout;
        }
    }
}
