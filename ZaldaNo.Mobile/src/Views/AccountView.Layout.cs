/*
 * Builds the account screen in code, nesting a header, alerts, buttons, a meter carousel and an
 * activity list inside a refreshable container. Every lookup goes through FindResource, which
 * checks the view's own resources before the application's, so the converters are added before any
 * binding fetches them.
 */
using ZaldaNo.Mobile.ViewModels.Common;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    [XamlFilePath("Views\\AccountView.xaml")]
    public partial class AccountView : ContentView
    {
        private void InitializeComponent()
        {
            var alertStyles = new ZaldaNo.Mobile.Converters.AlertTypeEnumToStyle[]
            {
                new ZaldaNo.Mobile.Converters.AlertTypeEnumToStyle { Key = AlertTypeEnum.Success, Value = (Style)FindResource("SuccessAlert") },
                new ZaldaNo.Mobile.Converters.AlertTypeEnumToStyle { Key = AlertTypeEnum.Warning, Value = (Style)FindResource("WarningAlert") },
                new ZaldaNo.Mobile.Converters.AlertTypeEnumToStyle { Key = AlertTypeEnum.Danger, Value = (Style)FindResource("DangerAlert") }
            };

            Resources.Add("ShouldShowAlertConverter", new ZaldaNo.Mobile.Converters.EnumToBoolConverter<AlertTypeEnum> { Value = AlertTypeEnum.None, IsEqual = false });
            Resources.Add("NullToBoolConverter", new ZaldaNo.Mobile.Converters.NullToBoolConverter());
            Resources.Add("AlertToStyleConverter", new ZaldaNo.Mobile.Converters.AlertTypeEnumToStyleConverter { Map = alertStyles });

            var container = new ZaldaNo.Mobile.Controls.BusyRefreshableContainer
            {
                VerticalOptions = LayoutOptions.FillAndExpand
            };

            var pageStack = new StackLayout { Spacing = 0d };
            pageStack.SetAppThemeColor(VisualElement.BackgroundColorProperty, (Color)FindResource("Shaded"), (Color)FindResource("DBackground1"));

            // Account header
            var header = new ZaldaNo.Mobile.Controls.AccountHeaderContainer();
            header.SetBinding(ZaldaNo.Mobile.Controls.AccountHeaderContainer.AccountInfoProperty, "AccountInfo");

            var headerStack = new StackLayout { Padding = new Thickness(20d) };

            var balanceLabel = new Label
            {
                FontSize = 36d,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            balanceLabel.SetBinding(Label.TextProperty, new Binding("AccountInfo.Account.Balance", stringFormat: "{0:C}"));
            headerStack.Children.Add(balanceLabel);

            var totalDueLabel = new Label
            {
                FontSize = 28d,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            totalDueLabel.SetBinding(Label.TextProperty, "AccountViewTotalDueTxt");
            headerStack.Children.Add(totalDueLabel);

            var dueDateLabel = new Label
            {
                FontSize = 14d,
                HorizontalTextAlignment = TextAlignment.Center,
                TextColor = Color.White
            };
            var lateChargesSpan = new Span { FontAttributes = FontAttributes.Bold };
            lateChargesSpan.SetBinding(Span.TextProperty, "AccountViewLateChargesAddeedTxt");
            var dueDateSpan = new Span();
            dueDateSpan.SetBinding(Span.TextProperty, new Binding("AccountInfo.Account.LastBill.DueDate", stringFormat: "{0:MM/dd/yyyy}"));
            var formattedString = new FormattedString();
            formattedString.Spans.Add(lateChargesSpan);
            formattedString.Spans.Add(dueDateSpan);
            dueDateLabel.FormattedText = formattedString;
            headerStack.Children.Add(dueDateLabel);

            header.SetValue(ContentView.ContentProperty, headerStack);
            pageStack.Children.Add(header);

            // A signed-in user with no account yet sees none of an account's values.
            headerStack.SetBinding(VisualElement.IsVisibleProperty, "AccountInfo.HasAuthorizedAccount");
            var mainStack = new StackLayout { Spacing = 0d };
            mainStack.SetBinding(VisualElement.IsVisibleProperty, "AccountInfo.HasAuthorizedAccount");
            pageStack.Children.Add(mainStack);

            // Account alert
            var accountAlert = new ZaldaNo.Mobile.Controls.Alert
            {
                Margin = new Thickness(20d, 20d, 20d, 0d)
            };
            accountAlert.SetBinding(ZaldaNo.Mobile.Controls.Alert.MessageProperty, "AlertMessage");
            accountAlert.SetBinding(VisualElement.StyleProperty, new Binding("AlertType", converter: (IValueConverter)FindResource("AlertToStyleConverter")));
            accountAlert.SetBinding(VisualElement.IsVisibleProperty, new Binding("AlertType", converter: (IValueConverter)FindResource("ShouldShowAlertConverter")));
            mainStack.Children.Add(accountAlert);

            // Global alert
            var globalAlertFrame = new Frame
            {
                Padding = new Thickness(0d),
                Margin = new Thickness(20d, 20d, 20d, 0d)
            };
            var globalAlertTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("GlobalAlertMessage", converter: (IValueConverter)FindResource("NullToBoolConverter")),
                Value = true
            };
            globalAlertTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            globalAlertFrame.Triggers.Add(globalAlertTrigger);

            var globalAlert = new ZaldaNo.Mobile.Controls.Alert();
            globalAlert.SetBinding(ZaldaNo.Mobile.Controls.Alert.MessageProperty, "GlobalAlertMessage");
            globalAlert.Style = (Style)FindResource("DangerAlert");
            globalAlert.VerticalOptions = LayoutOptions.Start;
            globalAlertFrame.Content = globalAlert;
            mainStack.Children.Add(globalAlertFrame);

            // Payment and bill buttons
            var paymentButton = new Button
            {
                Margin = new Thickness(20d, 20d, 20d, 0d)
            };
            paymentButton.SetBinding(Button.TextProperty, "AccountViewMakePaymentBtn");
            paymentButton.SetBinding(Button.CommandProperty, "ShowAccountPaymentCommand");
            paymentButton.SetBinding(VisualElement.IsVisibleProperty, "IsPayByCheckAvailable");
            mainStack.Children.Add(paymentButton);

            var lastBillButton = new Button
            {
                Margin = new Thickness(20d, 10d, 20d, 0d)
            };
            lastBillButton.SetBinding(Button.TextProperty, "AccountViewViewBillBtn");
            lastBillButton.SetBinding(Button.CommandProperty, "ShowAccountLastBillCommand");
            lastBillButton.Style = (Style)FindResource("SecondaryButton");
            lastBillButton.SetBinding(VisualElement.IsVisibleProperty, new Binding("AccountInfo.Account.LastBill", converter: (IValueConverter)FindResource("NullToFalseConverter")));
            mainStack.Children.Add(lastBillButton);

            // No usage alert
            var noUsageAlert = new ZaldaNo.Mobile.Controls.Alert
            {
                Margin = new Thickness(20d, 20d, 20d, 0d)
            };
            noUsageAlert.SetBinding(ZaldaNo.Mobile.Controls.Alert.MessageProperty, "ErrorMessage");
            noUsageAlert.Style = (Style)FindResource("DangerAlert");
            noUsageAlert.SetBinding(VisualElement.IsVisibleProperty, "HasNoUsage");
            noUsageAlert.VerticalOptions = LayoutOptions.Start;
            mainStack.Children.Add(noUsageAlert);

            // Meters
            var usageFrame = new Frame();
            usageFrame.Style = (Style)FindResource("BorderBoxFrame");
            usageFrame.Margin = new Thickness(20d, 20d, 20d, 0d);
            var noUsageTrigger = new DataTrigger(typeof(Frame))
            {
                Binding = new Binding("HasNoUsage"),
                Value = true
            };
            noUsageTrigger.Setters.Add(new Setter { Property = VisualElement.IsVisibleProperty, Value = false });
            usageFrame.Triggers.Add(noUsageTrigger);

            var meterStack = new StackLayout();

            carouselView = new CarouselView();
            carouselView.StyleId = "carouselView";
            indicatorView = new IndicatorView();
            indicatorView.StyleId = "indicatorView";
            // The item templates find the carousel by its name, so the names are registered as
            // the compiled XAML does.
            Xamarin.Forms.Internals.INameScope nameScope = new Xamarin.Forms.Internals.NameScope();
            Xamarin.Forms.Internals.NameScope.SetNameScope(this, nameScope);
            nameScope.RegisterName("carouselView", carouselView);
            nameScope.RegisterName("indicatorView", indicatorView);

            carouselView.IndicatorView = indicatorView;
            carouselView.SetBinding(ItemsView.ItemsSourceProperty, "Meters");
            carouselView.HeightRequest = 400d;
            var meterTemplate = new DataTemplate();
            var meterTemplateLoader = new MeterChartTemplateLoader();
            meterTemplateLoader.parentValues = new object[] { meterTemplate, carouselView, meterStack, usageFrame, mainStack, container, this };
            meterTemplateLoader.root = this;
            ((Xamarin.Forms.Internals.IDataTemplate)meterTemplate).LoadTemplate = new Func<object>(meterTemplateLoader.LoadDataTemplate);
            carouselView.ItemTemplate = meterTemplate;
            meterStack.Children.Add(carouselView);

            indicatorView.Margin = new Thickness(0d, 10d, 0d, 0d);
            indicatorView.IndicatorColor = Color.LightGray;
            indicatorView.SelectedIndicatorColor = (Color)FindResource("Primary");
            indicatorView.HorizontalOptions = LayoutOptions.Center;
            meterStack.Children.Add(indicatorView);

            usageFrame.Content = meterStack;
            mainStack.Children.Add(usageFrame);

            // Usage and meter reading buttons
            var usageButton = new Button
            {
                Margin = new Thickness(20d, 20d, 20d, 0d)
            };
            usageButton.SetBinding(Button.TextProperty, "AccountViewViewUsageBtn");
            usageButton.SetBinding(Button.CommandProperty, "ShowAccountUsageCommand");
            usageButton.Style = (Style)FindResource("SecondaryButton");
            mainStack.Children.Add(usageButton);

            var meterReadingButton = new Button
            {
                Margin = new Thickness(20d, 10d, 20d, 0d)
            };
            meterReadingButton.SetBinding(Button.TextProperty, "AccountViewMeterReadingBtn");
            meterReadingButton.SetBinding(Button.CommandProperty, "ShowAccountMeterReadCommand");
            meterReadingButton.Style = (Style)FindResource("SecondaryButton");
            mainStack.Children.Add(meterReadingButton);

            // Details shortcuts
            var detailsScroll = new ScrollView
            {
                Orientation = ScrollOrientation.Horizontal,
                Margin = new Thickness(0d, 20d, 0d, 0d),
                HorizontalScrollBarVisibility = ScrollBarVisibility.Never
            };
            var detailsStack = new StackLayout
            {
                Orientation = StackOrientation.Horizontal,
                Spacing = 20d
            };

            var accountDetailsFrame = new ZaldaNo.Mobile.Controls.CommandFrame();
            accountDetailsFrame.Margin = new Thickness(20d, 0d, 0d, 0d);
            accountDetailsFrame.Style = (Style)FindResource("DetailsButton");
            accountDetailsFrame.SetBinding(ZaldaNo.Mobile.Controls.CommandFrame.CommandProperty, "ShowAccountDetailsCommand");
            accountDetailsFrame.SetValue(ContentView.ContentProperty, CreateDetailsLabel("AccountViewViewAccountDeatailsTxt"));
            detailsStack.Children.Add(accountDetailsFrame);

            var budgetBillingFrame = new ZaldaNo.Mobile.Controls.CommandFrame();
            budgetBillingFrame.Style = (Style)FindResource("DetailsButton");
            budgetBillingFrame.SetBinding(VisualElement.IsVisibleProperty, "HasBudgetBillPlan");
            budgetBillingFrame.SetBinding(ZaldaNo.Mobile.Controls.CommandFrame.CommandProperty, "ShowAccountBudgetBillingDetailsCommand");
            var budgetBillingLabel = CreateDetailsLabel("AccountViewViewBudgetBillingDeatailsTxt");
            budgetBillingLabel.FontSize = 16d;
            budgetBillingFrame.SetValue(ContentView.ContentProperty, budgetBillingLabel);
            detailsStack.Children.Add(budgetBillingFrame);

            var paymentAgreementFrame = new ZaldaNo.Mobile.Controls.CommandFrame();
            paymentAgreementFrame.Margin = new Thickness(0d, 0d, 20d, 0d);
            paymentAgreementFrame.Style = (Style)FindResource("DetailsButton");
            paymentAgreementFrame.SetBinding(VisualElement.IsVisibleProperty, "HasInstallmentPlan");
            paymentAgreementFrame.SetBinding(ZaldaNo.Mobile.Controls.CommandFrame.CommandProperty, "ShowAccountPaymentAgreementDetailsCommand");
            paymentAgreementFrame.SetValue(ContentView.ContentProperty, CreateDetailsLabel("AccountViewViewPaymentAgreementTxt"));
            detailsStack.Children.Add(paymentAgreementFrame);

            var programEligibilityFrame = new ZaldaNo.Mobile.Controls.CommandFrame();
            programEligibilityFrame.Margin = new Thickness(0d, 0d, 20d, 0d);
            programEligibilityFrame.Style = (Style)FindResource("DetailsButton");
            programEligibilityFrame.SetBinding(VisualElement.IsVisibleProperty, "HasEnrollmentInProgram");
            programEligibilityFrame.SetBinding(ZaldaNo.Mobile.Controls.CommandFrame.CommandProperty, "ShowProgramEligibilityCommand");
            programEligibilityFrame.SetValue(ContentView.ContentProperty, CreateDetailsLabel("AccountViewProgramEnrollmentEligliblityTxt"));
            detailsStack.Children.Add(programEligibilityFrame);

            detailsScroll.Content = detailsStack;
            mainStack.Children.Add(detailsScroll);

            // Recent activity
            var activityFrame = new Frame();
            activityFrame.Style = (Style)FindResource("BorderBoxFrame");
            activityFrame.Margin = new Thickness(20d, 20d, 20d, 0d);

            var activityStack = new StackLayout();

            var noActivityLabel = new Label();
            noActivityLabel.SetBinding(Label.TextProperty, "AccountViewNoRecentActivityTxt");
            noActivityLabel.SetBinding(VisualElement.IsVisibleProperty, "HasNoTransactions");
            activityStack.Children.Add(noActivityLabel);

            listView = new Syncfusion.ListView.XForms.SfListView();
            listView.StyleId = "listView";
            listView.SetBinding(Syncfusion.ListView.XForms.SfListView.ItemsSourceProperty, "Transactions");
            listView.Margin = new Thickness(10d, 0d, 10d, 0d);
            listView.ItemTapped += SfListView_ItemTapped;
            listView.SetValue(Syncfusion.ListView.XForms.SfListView.SelectionModeProperty, Syncfusion.ListView.XForms.SelectionMode.Multiple);
            listView.SetValue(Syncfusion.ListView.XForms.SfListView.IsScrollingEnabledProperty, false);
            listView.SetValue(Syncfusion.ListView.XForms.SfListView.AutoFitModeProperty, Syncfusion.ListView.XForms.AutoFitMode.DynamicHeight);
            var transactionTemplate = new DataTemplate();
            var transactionTemplateLoader = new TransactionRowTemplateLoader();
            transactionTemplateLoader.parentValues = new object[] { transactionTemplate, listView, activityStack, activityFrame, mainStack, container, this };
            transactionTemplateLoader.root = this;
            ((Xamarin.Forms.Internals.IDataTemplate)transactionTemplate).LoadTemplate = new Func<object>(transactionTemplateLoader.LoadDataTemplate);
            listView.SetValue(Syncfusion.ListView.XForms.SfListView.ItemTemplateProperty, transactionTemplate);
            activityStack.Children.Add(listView);

            activityFrame.Content = activityStack;
            mainStack.Children.Add(activityFrame);

            var allActivityButton = new Button
            {
                Margin = new Thickness(20d, 20d, 20d, 20d)
            };
            allActivityButton.SetBinding(Button.TextProperty, "AccountViewViewAllActivityTxt");
            allActivityButton.SetBinding(Button.CommandProperty, "ShowAccountActivityCommand");
            allActivityButton.Style = (Style)FindResource("SecondaryButton");
            mainStack.Children.Add(allActivityButton);

            container.SetValue(ContentView.ContentProperty, pageStack);
            Content = container;
        }

        private Label CreateDetailsLabel(string textPath)
        {
            var label = new Label
            {
                Padding = new Thickness(10d, 20d, 10d, 20d),
                LineBreakMode = LineBreakMode.WordWrap,
                HorizontalTextAlignment = TextAlignment.Center
            };
            label.SetBinding(Label.TextProperty, textPath);
            label.SetAppThemeColor(Label.TextColorProperty, (Color)FindResource("Primary"), (Color)FindResource("Dtext"));
            return label;
        }

        private object FindResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }
            // If the key is in neither dictionary, this indexer throws rather than returning null.
            return Application.Current.Resources[key];
        }
    }
}
