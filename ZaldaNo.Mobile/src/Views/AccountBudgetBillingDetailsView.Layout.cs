/*
 * Builds a scrolling budget billing summary in code (adjustment month, monthly amount, total
 * charges, total payments and balance) and binds it to a view model resolved from the app's
 * Autofac container. Captions and values are labels bound by property path. Three caption rows
 * carry an info button bound to a command, and three popups open while their bound flags are true.
 * Every color is a resource key, with one value for the light theme and one for the dark theme.
 * The binding context is set before the layout is built.
 */
using Autofac;
using ZaldaNo.Mobile.ViewModels;
using Microsoft.AppCenter.Crashes;
using Syncfusion.XForms.PopupLayout;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountBudgetBillingDetailsView : ContentView
    {
        /// <summary>
        /// Set only in the constructor; stays null if resolution throws.
        /// </summary>
        AccountBudgetBillingDetailsViewModel viewModel;

        public AccountBudgetBillingDetailsView()
        {
            Microsoft.AppCenter.Crashes.Crashes.SetEnabledAsync(true);

            // An exception from resolving the view model or building the layout is reported to App
            // Center and swallowed, so the view is left without content.
            try
            {
                viewModel = App.Instance.Container.Resolve<AccountBudgetBillingDetailsViewModel>();
                this.BindingContext = viewModel;

                InitializeComponent();
            }
            catch (Exception ex)
            {
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                Console.WriteLine("ERROR");
            }
        }

        void InitializeComponent()
        {
            var content = new StackLayout { Margin = new Thickness(20), Spacing = 0 };
            content.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColor("LBackground"), GetColor("DBackground2"));

            content.Children.Add(CreateCaptionLabel("AccountBudgetBillingDetailsViewAdjustmentMonthTxt"));
            content.Children.Add(CreateValueLabel("AdjustmentMonth", null));

            var monthlyAmountCaption = CreateCaptionLabel("AccountBudgetBillingDetailsViewMonthlyAmountTxt");
            monthlyAmountCaption.Margin = new Thickness(0, 20, 0, 0);
            content.Children.Add(monthlyAmountCaption);
            content.Children.Add(CreateValueLabel("MonthlyAmount", "{0:C}"));

            content.Children.Add(CreateCaptionRow("AccountBudgetBillingDetailsViewTotalChargesTxt", "ShowTotalChargesInformationCommand"));
            content.Children.Add(CreateValueLabel("TotalCharges", "{0:C}"));

            content.Children.Add(CreateCaptionRow("AccountBudgetBillingDetailsViewTotalPaymentsTxt", "ShowTotalPaymentsInformationCommand"));
            content.Children.Add(CreateValueLabel("TotalPayments", "{0:C}"));

            content.Children.Add(CreateCaptionRow("AccountBudgetBillingDetailsViewBalanceTxt", "ShowBalanceInformationCommand"));
            content.Children.Add(CreateValueLabel("Balance", "{0:C}"));

            content.Children.Add(CreateInformationPopup("ShouldShowTotalPaymentsInformation", LoadTotalPaymentsPopupHeader, LoadTotalPaymentsPopupContent));
            content.Children.Add(CreateInformationPopup("ShouldShowTotalChargesInformation", LoadTotalChargesPopupHeader, LoadTotalChargesPopupContent));
            content.Children.Add(CreateInformationPopup("ShouldShowBalanceInformation", LoadBalancePopupHeader, LoadBalancePopupContent));

            var scrollView = new ScrollView { Content = content };
            scrollView.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColor("LBackground"), GetColor("DBackground1"));

            Content = scrollView;
        }

        /// <summary>
        /// Casts straight from the resource dictionary, so a missing key or a non-Color value
        /// throws, which the constructor catches.
        /// </summary>
        static Color GetColor(string key)
        {
            return (Color)Application.Current.Resources[key];
        }

        static Label CreateCaptionLabel(string textPath)
        {
            var label = new Label { FontSize = Device.GetNamedSize(NamedSize.Subtitle, typeof(Label)) };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetAppThemeColor(Label.TextColorProperty, GetColor("Primary"), GetColor("Dtext"));
            return label;
        }

        static Label CreateValueLabel(string valuePath, string stringFormat)
        {
            var label = new Label();
            // A null format shows the value as is; "{0:C}" formats it as currency in the current
            // culture.
            label.SetBinding(Label.TextProperty, valuePath, stringFormat: stringFormat);
            label.SetAppThemeColor(Label.TextColorProperty, GetColor("LText"), GetColor("Dtext"));
            return label;
        }

        static StackLayout CreateCaptionRow(string textPath, string commandPath)
        {
            var row = new StackLayout
            {
                Margin = new Thickness(0, 20, 0, 0),
                Orientation = StackOrientation.Horizontal
            };
            row.Children.Add(CreateCaptionLabel(textPath));

            var infoButton = new ImageButton { HeightRequest = 20, WidthRequest = 20 };
            // Path "." with a string source hands the resource URI itself to the converter, which
            // turns it into the info icon.
            infoButton.SetBinding(ImageButton.SourceProperty, new Binding(
                ".",
                converter: (IValueConverter)Application.Current.Resources["SvgImageSourceConverter"],
                source: "resource://ZaldaNo.Mobile.Resources.svgs.info-circle.svg"));
            infoButton.SetBinding(ImageButton.CommandProperty, commandPath);
            row.Children.Add(infoButton);

            return row;
        }

        static SfPopupLayout CreateInformationPopup(string isOpenPath, Func<object> loadHeader, Func<object> loadContent)
        {
            // The templates call the given factories to create the header and body views.
            var popupView = new PopupView
            {
                ShowFooter = false,
                HeaderHeight = 60,
                HeaderTemplate = new DataTemplate(loadHeader),
                ContentTemplate = new DataTemplate(loadContent)
            };
            popupView.SetAppThemeColor(VisualElement.BackgroundColorProperty, GetColor("LBackground"), GetColor("DBackground2"));

            var popupLayout = new SfPopupLayout { PopupView = popupView };
            // TwoWay, so closing the popup writes false back to the bound flag.
            popupLayout.SetBinding(SfPopupLayout.IsOpenProperty, isOpenPath, BindingMode.TwoWay);
            return popupLayout;
        }
    }
}
