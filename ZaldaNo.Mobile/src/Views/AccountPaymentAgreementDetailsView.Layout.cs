/*
 * Builds the payment agreement details screen in code. A themed scroll view holds the offered
 * date, a signed section and a long-term section, each section shown only while its bound flag is
 * true. Below them sit a four-column header and a payment list bound to Payments. Colors come from
 * application resources and switch between light and dark theme.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountPaymentAgreementDetailsView : ContentView
    {
        private void InitializeComponent()
        {
            var scrollView = new ScrollView();
            scrollView.SetOnAppTheme(VisualElement.BackgroundColorProperty, GetResource("LBackground"), GetResource("DBackground1"));

            var mainLayout = new StackLayout { Margin = new Thickness(20), Spacing = 0 };
            mainLayout.SetOnAppTheme(VisualElement.BackgroundColorProperty, GetResource("LBackground"), GetResource("DBackground2"));

            mainLayout.Children.Add(CreateTitleLabel("AccountPaymentAgreementDetailsViewDateOfferedTxt"));
            mainLayout.Children.Add(CreateValueLabel(new Binding("DateOffered", stringFormat: "{0:MM/dd/yyyy}")));

            var signedLayout = new StackLayout { Margin = new Thickness(0, 20, 0, 0) };
            signedLayout.SetBinding(VisualElement.IsVisibleProperty, "IsSigned");
            signedLayout.Children.Add(CreateTitleLabel("AccountPaymentAgreementDetailsViewDateSignedTxt"));
            signedLayout.Children.Add(CreateValueLabel(new Binding("DateSigned", stringFormat: "{0:MM/dd/yyyy}")));
            mainLayout.Children.Add(signedLayout);

            var longTermLayout = new StackLayout { Margin = new Thickness(0, 20, 0, 0) };
            longTermLayout.SetBinding(VisualElement.IsVisibleProperty, "IsLongTerm");
            longTermLayout.Children.Add(CreateTitleLabel("AccountPaymentAgreementDetailsViewAmountOwedTxt"));
            longTermLayout.Children.Add(CreateValueLabel(new Binding("AmountOwedInNextAgreement", stringFormat: "{0:C}")));
            longTermLayout.Children.Add(CreateTitleLabel("AccountPaymentAgreementDetailsViewNumberPaymentsTxt"));
            longTermLayout.Children.Add(CreateValueLabel(new Binding("NumPaymentsInNextAgreement", stringFormat: "{0:N0}")));
            longTermLayout.Children.Add(CreateTitleLabel("AccountPaymentAgreementDetailsViewDateofNextTxt"));
            longTermLayout.Children.Add(CreateValueLabel(new Binding("DateOfNextAgreement", stringFormat: "{0:MM/dd/yyyy}")));
            mainLayout.Children.Add(longTermLayout);

            var headerGrid = new Grid { Margin = new Thickness(0, 20, 0, 0) };
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            headerGrid.Children.Add(CreateHeaderLabel("AccountPaymentAgreementDetailsViewDateDueTxt", 0, null));
            headerGrid.Children.Add(CreateHeaderLabel("AccountPaymentAgreementDetailsViewStatusTxt", 1, TextAlignment.Center));
            headerGrid.Children.Add(CreateHeaderLabel("AccountPaymentAgreementDetailsViewAmountDueTxt", 2, TextAlignment.Start));
            headerGrid.Children.Add(CreateHeaderLabel("AccountPaymentAgreementDetailsViewAmountPaidTxt", 3, TextAlignment.Start));
            mainLayout.Children.Add(headerGrid);

            var paymentsList = new SfListView
            {
                Margin = new Thickness(0, 20, 0, 0),
                IsScrollingEnabled = false,
                ItemTemplate = new DataTemplate(new PaymentRowTemplateLoader().LoadDataTemplate)
            };
            paymentsList.SetBinding(SfListView.ItemsSourceProperty, "Payments");
            paymentsList.SetOnAppTheme(VisualElement.BackgroundColorProperty, GetResource("LBackground"), GetResource("DBackground2"));
            mainLayout.Children.Add(paymentsList);

            scrollView.Content = mainLayout;
            Content = scrollView;
        }

        private Label CreateTitleLabel(string textPath)
        {
            var label = new Label { FontSize = Device.GetNamedSize(NamedSize.Subtitle, typeof(Label)) };
            // The title text is bound to a property named by textPath, so the binding context must
            // expose these text properties.
            label.SetBinding(Label.TextProperty, textPath);
            label.SetOnAppTheme(Label.TextColorProperty, GetResource("Primary"), GetResource("Dtext"));
            return label;
        }

        private Label CreateValueLabel(Binding textBinding)
        {
            var label = new Label();
            label.SetBinding(Label.TextProperty, textBinding);
            label.SetOnAppTheme(Label.TextColorProperty, GetResource("LText"), GetResource("Dtext"));
            return label;
        }

        private Label CreateHeaderLabel(string textPath, int column, TextAlignment? alignment)
        {
            var label = new Label
            {
                FontAttributes = FontAttributes.Bold,
                LineBreakMode = LineBreakMode.WordWrap
            };
            // A null alignment keeps the label's default alignment, as the date-due header does.
            if (alignment.HasValue)
            {
                label.HorizontalTextAlignment = alignment.Value;
            }
            label.SetBinding(Label.TextProperty, textPath);
            label.SetOnAppTheme(Label.TextColorProperty, GetResource("Primary"), GetResource("Dtext"));
            // The column must be 0 to 3 to match the header grid's four equal star columns.
            Grid.SetColumn(label, column);
            return label;
        }

        private static object GetResource(string key)
        {
            // Only application-level resources are searched, so each key used must be defined
            // there.
            return Application.Current.Resources[key];
        }
    }
}
