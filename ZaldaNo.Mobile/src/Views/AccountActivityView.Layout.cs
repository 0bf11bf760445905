/*
 * Builds the activity screen in code, binding each control by property name to the view model;
 * list rows come from CreateActivityCell and taps go to SfListView_ItemTapped.
 */
using Syncfusion.ListView.XForms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    /// <summary>
    /// The activity screen's layout, lost with its XAML: the account header, the filter (all,
    /// bills, payments, on-bill financing), the search entry, the no-activity text and the list of
    /// transactions whose rows CreateActivityCell builds.
    /// </summary>
    public partial class AccountActivityView
    {
        private SfListView listView;

        private void InitializeComponent()
        {
            var container = new Controls.BusyRefreshableContainer { VerticalOptions = LayoutOptions.FillAndExpand };

            var mainStack = new StackLayout { Spacing = 0d };
            mainStack.SetAppThemeColor(BackgroundColorProperty, (Color)GetResource("LBackground"), (Color)GetResource("DBackground1"));

            var header = new Controls.AccountHeaderContainer();
            header.SetBinding(Controls.AccountHeaderContainer.AccountInfoProperty, "AccountInfo");
            mainStack.Children.Add(header);

            var filters = new StackLayout { Margin = new Thickness(20d, 20d, 20d, 0d) };
            filters.Children.Add(CreateFilter("AccountActivityViewRadioAll", "ShowAll"));
            filters.Children.Add(CreateFilter("AccountActivityViewRadioBills", "ShowBills"));
            filters.Children.Add(CreateFilter("AccountActivityViewRadioPayments", "ShowPayments"));
            var financingFilter = CreateFilter("AccountActivityViewRadioOnBillFinancing", "ShowFinancing");
            financingFilter.SetBinding(IsVisibleProperty, "ShowOnBillFinancing");
            filters.Children.Add(financingFilter);
            mainStack.Children.Add(filters);

            var search = new Entry { Margin = new Thickness(20d, 10d, 20d, 0d) };
            search.SetBinding(Entry.PlaceholderProperty, "AccountActivityViewSearch");
            search.SetBinding(Entry.TextProperty, "QueryText", BindingMode.TwoWay);
            mainStack.Children.Add(search);

            var noActivityLabel = new Label { Margin = new Thickness(20d, 20d, 20d, 0d), HorizontalTextAlignment = TextAlignment.Center };
            noActivityLabel.SetBinding(Label.TextProperty, "AccountActivityViewNoActivityText");
            noActivityLabel.SetBinding(IsVisibleProperty, "HasNoTransactions");
            SetThemeTextColor(noActivityLabel);
            mainStack.Children.Add(noActivityLabel);

            listView = new SfListView
            {
                Margin = new Thickness(10d, 10d, 10d, 20d),
                SelectionMode = Syncfusion.ListView.XForms.SelectionMode.Multiple,
                IsScrollingEnabled = false,
                AutoFitMode = AutoFitMode.DynamicHeight,
            };
            listView.SetBinding(SfListView.ItemsSourceProperty, "Transactions");
            listView.ItemTapped += SfListView_ItemTapped;
            listView.ItemTemplate = new DataTemplate(CreateActivityCell);
            mainStack.Children.Add(listView);

            container.Content = mainStack;
            Content = container;
        }

        /// <summary>
        /// The shared group name keeps one filter checked; TwoWay writes each change back.
        /// </summary>
        private RadioButton CreateFilter(string textPath, string checkedPath)
        {
            var radio = new RadioButton { GroupName = "AccountActivityFilter" };
            radio.SetBinding(RadioButton.ContentProperty, textPath);
            radio.SetBinding(RadioButton.IsCheckedProperty, checkedPath, BindingMode.TwoWay);
            return radio;
        }
    }
}
