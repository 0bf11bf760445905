/*
 * Builds the account details screen in code inside its constructor: a busy/refresh container
 * around one stack holding the header, a block of facts, two expandable sections, the CDG block
 * and an expandable meter list. Line and Section are the two building helpers, and every value is
 * a binding by property path on the view model. Each section's visibility flag is also flipped by
 * Section's tap handler through reflection, so those flags must be writable bool properties on the
 * binding context.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// The details screen's layout, lost with its XAML: account number, service since, next meter
    /// read and account type; rates and supply, the Good Neighbor Fund and the meters in
    /// expanders; the CDG status. Each meter contract shows its one-line summary
    /// (LoadMeterDataTemplate) with its details (LoadMeterDetailsTemplate) below.
    /// </summary>
    public partial class AccountDetailsView
    {
        public AccountDetailsView()
        {
            var container = new Controls.BusyRefreshableContainer { VerticalOptions = LayoutOptions.FillAndExpand };
            var mainStack = new StackLayout { Spacing = 10d };
            mainStack.SetAppThemeColor(BackgroundColorProperty, (Color)FindResource("LBackground"), (Color)FindResource("DBackground1"));

            var header = new Controls.AccountHeaderContainer();
            header.SetBinding(Controls.AccountHeaderContainer.AccountInfoProperty, "AccountInfo");
            mainStack.Children.Add(header);

            var facts = new StackLayout { Margin = new Thickness(20d, 10d, 20d, 0d) };
            // Paths may reach into nested objects; this one reads
            // AccountInfo.AccountNumber.Number.
            facts.Children.Add(Line("AccountDetailsViewAccountNumberTxt", new Binding("AccountInfo.AccountNumber.Number")));
            // Dates show as two-digit month and day with a four-digit year, separated by slashes.
            facts.Children.Add(Line("AccountDetailsViewServiceSinceTxt", new Binding("ServiceSince", stringFormat: "{0:MM/dd/yyyy}")));
            facts.Children.Add(Line("AccountDetailsViewNextMeterReadTxt", new Binding("NextMeterReadDate", stringFormat: "{0:MM/dd/yyyy}")));
            // A label holding one space acts as a blank line between the dates and the account
            // type.
            facts.Children.Add(new Label { Text = " " });
            var accountType = new Label();
            accountType.SetBinding(Label.TextProperty, "AccountType");
            ApplyThemeTextColor(accountType);
            facts.Children.Add(accountType);
            mainStack.Children.Add(facts);

            var supply = new StackLayout();
            supply.Children.Add(Line("AccountDetailsViewElectricEnergySupplierTxt", new Binding("ElectricEnergySupplier")));
            supply.Children.Add(Line("AccountDetailsViewGasEnergySupplierTxt", new Binding("GasEnergySupplier")));
            mainStack.Children.Add(Section("AccountDetailsViewRatesAndSupplyTxt", "IsRateSupplyExpanded", supply));

            var fund = new StackLayout();
            // {0:C} formats the contribution as currency in the current culture.
            fund.Children.Add(Line("AccountDetailsViewGoodNeighborFundLastPaymentTxt", new Binding("GNFContribution", stringFormat: "{0:C}")));
            fund.Children.Add(Line("AccountDetailsViewGoodNeighborFundYTDTxt", new Binding("GNFYTDContribution", stringFormat: "{0:C}")));
            mainStack.Children.Add(Section("AccountDetailsViewGoodNeighborFund1Txt", "IsGoodNeighborExpanded", fund));

            var cdg = new StackLayout { Margin = new Thickness(20d, 0d, 20d, 0d) };
            cdg.Children.Add(Line("AccountDetailsViewCDGStatusTxt", new Binding("CDGStatus")));
            // The CDG dates come from the AccountDetails object rather than AccountInfo.
            cdg.Children.Add(Line("AccountDetailsViewCDGStartDateTxt", new Binding("AccountDetails.CDGStartDate", stringFormat: "{0:MM/dd/yyyy}")));
            cdg.Children.Add(Line("AccountDetailsViewCDGEndDateTxt", new Binding("AccountDetails.CDGEndDate", stringFormat: "{0:MM/dd/yyyy}")));
            mainStack.Children.Add(cdg);

            // Each contract item gets a new stack with its summary row above its details; the
            // details loader's result is cast to View, so it must return one.
            meterListView = new CollectionView
            {
                ItemTemplate = new DataTemplate(() =>
                {
                    var meter = new StackLayout();
                    meter.Children.Add(LoadMeterDataTemplate());
                    meter.Children.Add((View)LoadMeterDetailsTemplate());
                    return meter;
                })
            };
            meterListView.SetBinding(ItemsView.ItemsSourceProperty, "Contracts");
            // The meter list is hidden with the rest of its section while IsMeterInfoExpanded is
            // false.
            mainStack.Children.Add(Section("AccountDetailsViewMeterInfoTxt", "IsMeterInfoExpanded", meterListView));

            container.Content = mainStack;
            Content = container;
        }

        /// <summary>A caption and its value on one line.</summary>
        private Label Line(string captionPath, Binding value)
        {
            // Bold caption, a one-space span, then the value; taking a Binding lets callers add a
            // string format.
            var caption = new Span { FontAttributes = FontAttributes.Bold };
            caption.SetBinding(Span.TextProperty, captionPath);
            var text = new Span();
            text.SetBinding(Span.TextProperty, value);
            var label = new Label { FormattedText = new FormattedString { Spans = { caption, new Span { Text = " " }, text } } };
            ApplyThemeTextColor(label);
            return label;
        }

        /// <summary>
        /// An expander: its title, which a tap opens or closes, and its content shown while the
        /// view model's flag is set.
        /// </summary>
        private View Section(string titlePath, string expandedPath, View content)
        {
            var title = new Label { FontAttributes = FontAttributes.Bold, FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)) };
            title.SetBinding(Label.TextProperty, titlePath);
            ApplyThemeTextColor(title);
            var tap = new TapGestureRecognizer();
            tap.Tapped += (sender, e) =>
            {
                // Looks up the flag by name on whatever the binding context is at tap time and
                // writes its negation. For example, IsRateSupplyExpanded false becomes true, and
                // the content turns visible through the binding below, provided the view model
                // raises a change. With no binding context or no such property, the tap does
                // nothing.
                var property = BindingContext?.GetType().GetProperty(expandedPath);
                property?.SetValue(BindingContext, !(bool)property.GetValue(BindingContext));
            };
            title.GestureRecognizers.Add(tap);
            // Content visibility follows the same flag the tap toggles.
            content.SetBinding(IsVisibleProperty, expandedPath);
            var section = new StackLayout { Margin = new Thickness(20d, 0d, 20d, 0d) };
            section.Children.Add(title);
            section.Children.Add(content);
            return section;
        }
    }
}
