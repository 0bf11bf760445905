/*
 * Builds, in code, the list cell for one account-activity row: a tappable header with the date and
 * an expand symbol, over a details grid of type, details, status and amount that shows only when
 * expanded. Each cell binds to its row item, which supplies Model, ShowTransaction, ShowDetails,
 * ExpandSymbol and the two link flags. Captions instead read from the listView's BindingContext,
 * and the two icon buttons call commands on the enclosing AccountActivityViewModel. Colors come
 * from GetResource, which checks this view's resources before the application's, and switch
 * between light and dark values with the app theme.
 */
#pragma warning disable SA1300 // Element should begin with upper-case letter

namespace ZaldaNo.Mobile.Views
{
    using ZaldaNo.Mobile.ViewModels;
    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountActivityView : ContentView
    {
        /// <summary>
        /// Assembles the cell top-down and hands it back as object; every binding with a plain path
        /// resolves against the row item the list assigns to the cell.
        /// </summary>
        private object CreateActivityCell()
        {
            var cell = new ViewCell();
            // Tapping anywhere on the row goes to Handle_Tapped, which is how the header can act
            // as the expand toggle.
            cell.Tapped += Handle_Tapped;

            var itemLayout = new StackLayout
            {
                StyleId = "Item",
                Padding = new Thickness(5, 11, 5, 11),
            };
            // A row whose ShowTransaction is false stays in the list but is not visible.
            itemLayout.SetBinding(IsVisibleProperty, "ShowTransaction");

            var headerLayout = new StackLayout { Orientation = StackOrientation.Horizontal };

            var dateLabel = new Label
            {
                FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label)),
                FontAttributes = FontAttributes.Bold,
            };
            // The MM/dd/yyyy pattern zero-pads month and day, so every date renders at a fixed ten
            // characters.
            dateLabel.SetBinding(Label.TextProperty, new Binding("Model.Date", stringFormat: "{0:MM/dd/yyyy}"));
            SetThemeTextColor(dateLabel);
            headerLayout.Children.Add(dateLabel);

            var expandLabel = new Label();
            expandLabel.SetBinding(Label.TextProperty, "ExpandSymbol");
            SetThemeTextColor(expandLabel);
            expandLabel.FontSize = Device.GetNamedSize(NamedSize.Medium, typeof(Label));
            expandLabel.FontAttributes = FontAttributes.Bold;
            // FillAndExpand takes the header's leftover width and End alignment then pushes the
            // symbol to the right edge.
            expandLabel.HorizontalOptions = LayoutOptions.FillAndExpand;
            expandLabel.HorizontalTextAlignment = TextAlignment.End;
            headerLayout.Children.Add(expandLabel);

            itemLayout.Children.Add(headerLayout);

            var detailsLayout = new StackLayout();
            // The grid below stays hidden until the row item sets ShowDetails to true.
            detailsLayout.SetBinding(IsVisibleProperty, "ShowDetails");
            SetThemeBackgroundColor(detailsLayout);

            var grid = new Grid { Margin = new Thickness(0, 5, 0, 5) };
            SetThemeBackgroundColor(grid);
            // Nine rows give separators on rows 0, 2, 4, 6 and 8 and caption/value pairs on rows
            // 1, 3, 5 and 7; adding a field means adding two rows and shifting the later indexes.
            for (int row = 0; row < 9; row++)
            {
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            }

            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            // Column 0 sizes to the widest caption and column 1 takes the remaining width for the
            // values.
            grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            grid.Children.Add(CreateSeparator(0));

            // The path starts with BindingContext because CreateCaption uses listView as the
            // binding source, so the text comes from the list's context rather than the row item.
            grid.Children.Add(CreateCaption(1, "BindingContext.AccountViewTypeTxt"));

            var typeLabel = new Label();
            Grid.SetRow(typeLabel, 1);
            Grid.SetColumn(typeLabel, 1);
            typeLabel.SetBinding(Label.TextProperty, "Model.Type");
            typeLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            SetThemeTextColor(typeLabel);
            grid.Children.Add(typeLabel);

            grid.Children.Add(CreateSeparator(2));

            grid.Children.Add(CreateCaption(3, "BindingContext.AccountViewDetailsTxt"));

            // Details text and both icon buttons share column 1 of row 3 by sitting in one
            // horizontal stack.
            var detailLayout = new StackLayout { Orientation = StackOrientation.Horizontal };
            Grid.SetRow(detailLayout, 3);
            Grid.SetColumn(detailLayout, 1);
            SetThemeBackgroundColor(detailLayout);

            var detailLabel = new Label();
            detailLabel.SetBinding(Label.TextProperty, "Model.Detail");
            detailLabel.HorizontalTextAlignment = TextAlignment.End;
            detailLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            SetThemeTextColor(detailLabel);
            detailLayout.Children.Add(detailLabel);

            var viewBillButton = new ImageButton
            {
                HeightRequest = 20,
                WidthRequest = 20,
            };
            viewBillButton.SetBinding(IsVisibleProperty, "ShowViewBillLink");
            // With path "." and a string source, the converter receives the resource URI itself
            // and turns the embedded SVG into the image.
            viewBillButton.SetBinding(
                ImageButton.SourceProperty,
                new Binding(
                    ".",
                    converter: (IValueConverter)GetResource("SvgImageSourceConverter"),
                    source: "resource://ZaldaNo.Mobile.Resources.svgs.file-invoice.svg"));
            viewBillButton.HorizontalOptions = LayoutOptions.Center;
            viewBillButton.VerticalOptions = LayoutOptions.Center;
            // FindAncestorBindingContext walks up the visual tree to the first BindingContext of
            // type AccountActivityViewModel, so the command lives on that view model, not on the
            // row item.
            viewBillButton.SetBinding(
                ImageButton.CommandProperty,
                new Binding(
                    "OnViewBillCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(AccountActivityViewModel))));
            // The view-bill command is given only the row's date.
            viewBillButton.SetBinding(ImageButton.CommandParameterProperty, "Model.Date");
            detailLayout.Children.Add(viewBillButton);

            var paymentButton = new ImageButton
            {
                HeightRequest = 20,
                WidthRequest = 20,
            };
            paymentButton.SetBinding(IsVisibleProperty, "ShowKubraPaymentLink");
            paymentButton.SetBinding(
                ImageButton.SourceProperty,
                new Binding(
                    ".",
                    converter: (IValueConverter)GetResource("SvgImageSourceConverter"),
                    source: "resource://ZaldaNo.Mobile.Resources.svgs.money-check-alt.svg"));
            paymentButton.HorizontalOptions = LayoutOptions.Center;
            paymentButton.VerticalOptions = LayoutOptions.Center;
            paymentButton.SetBinding(
                ImageButton.CommandProperty,
                new Binding(
                    "OnKubraPaymentCommand",
                    source: new RelativeBindingSource(RelativeBindingSourceMode.FindAncestorBindingContext, typeof(AccountActivityViewModel))));
            // This parameter is itemLayout's BindingContext, that is the whole row item, unlike
            // the view-bill button's date.
            paymentButton.SetBinding(ImageButton.CommandParameterProperty, new Binding("BindingContext", source: itemLayout));
            detailLayout.Children.Add(paymentButton);

            grid.Children.Add(detailLayout);

            grid.Children.Add(CreateSeparator(4));

            grid.Children.Add(CreateCaption(5, "BindingContext.AccountViewStatusTxt"));

            var statusLabel = new Label();
            Grid.SetRow(statusLabel, 5);
            Grid.SetColumn(statusLabel, 1);
            statusLabel.SetBinding(Label.TextProperty, "Model.Status");
            statusLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            // Unlike the other values, the status text is black in both themes.
            statusLabel.TextColor = Color.Black;
            grid.Children.Add(statusLabel);

            grid.Children.Add(CreateSeparator(6));

            grid.Children.Add(CreateCaption(7, "BindingContext.AccountViewAmountTxt"));

            var amountLabel = new Label();
            Grid.SetRow(amountLabel, 7);
            Grid.SetColumn(amountLabel, 1);
            // The C format renders the amount as currency using the current culture's symbol and
            // decimals.
            amountLabel.SetBinding(Label.TextProperty, new Binding("Model.Amount", stringFormat: "{0:C}"));
            amountLabel.HorizontalOptions = LayoutOptions.EndAndExpand;
            SetThemeTextColor(amountLabel);
            grid.Children.Add(amountLabel);

            grid.Children.Add(CreateSeparator(8));

            detailsLayout.Children.Add(grid);
            itemLayout.Children.Add(detailsLayout);
            cell.View = itemLayout;
            return cell;
        }

        /// <summary>
        /// Returns a one-unit-high gray line anchored to the bottom of the given row and spanning
        /// both columns.
        /// </summary>
        private BoxView CreateSeparator(int row)
        {
            var separator = new BoxView
            {
                HeightRequest = 1,
                VerticalOptions = LayoutOptions.End,
                HorizontalOptions = LayoutOptions.FillAndExpand,
            };
            Grid.SetRow(separator, row);
            Grid.SetColumnSpan(separator, 2);
            separator.SetAppThemeColor(BackgroundColorProperty, Color.Gray, Color.Gray);
            return separator;
        }

        /// <summary>
        /// Returns a column-0 label whose path is resolved against listView, not the row item.
        /// </summary>
        private Label CreateCaption(int row, string path)
        {
            var caption = new Label();
            Grid.SetRow(caption, row);
            Grid.SetColumn(caption, 0);
            caption.SetBinding(Label.TextProperty, new Binding(path, source: listView));
            SetThemeTextColor(caption);
            return caption;
        }

        private void SetThemeTextColor(Label label)
        {
            // The light theme uses LText and the dark theme Dtext; each value is cast to Color, so
            // these keys must hold colors.
            label.SetAppThemeColor(Label.TextColorProperty, (Color)GetResource("LText"), (Color)GetResource("Dtext"));
        }

        private void SetThemeBackgroundColor(VisualElement element)
        {
            // Light uses LBackground and dark uses DBackground2, keeping the details area distinct
            // from the row in dark mode.
            element.SetAppThemeColor(BackgroundColorProperty, (Color)GetResource("LBackground"), (Color)GetResource("DBackground2"));
        }

        /// <summary>
        /// A key found in this view's Resources wins; otherwise the application-wide dictionary is
        /// used.
        /// </summary>
        private object GetResource(string key)
        {
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return value;
            }

            return Application.Current.Resources[key];
        }
    }
}
