/*
 * Builds the visual for one payment row: a grid of four equal-width columns, each holding a label
 * bound to a property of the row's data item. LoadDataTemplate adds the cells in column order, and
 * CreateCell sets each label's column, binding, optional alignment and theme-dependent text
 * colour.
 */
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Views
{
    public partial class AccountPaymentAgreementDetailsView : ContentView
    {
        private sealed partial class PaymentRowTemplateLoader {
            internal object LoadDataTemplate() {
                var layout = new Grid {
                    ColumnDefinitions = { new ColumnDefinition {Width = GridLength.Star}, new ColumnDefinition {Width = GridLength.Star}, new ColumnDefinition {Width = GridLength.Star}, new ColumnDefinition {Width = GridLength.Star}}
                };
                // A null alignment leaves the label's default alignment.
                layout.Children.Add (CreateCell ("DueDate", "{0:MM/dd/yyyy}", null, 0));
                layout.Children.Add (CreateCell ("Status", null, TextAlignment.Center, 1));
                // The currency format follows the current culture.
                layout.Children.Add (CreateCell ("AmountDue", "{0:C}", TextAlignment.End, 2));
                layout.Children.Add (CreateCell ("AmountPaid", "{0:C}", TextAlignment.End, 3));
                return layout;
            }

            private static Label CreateCell (string path, string stringFormat, TextAlignment? alignment, int column) {
                var label = new Label ();
                Grid.SetColumn (label, column);
                label.SetBinding (Label.TextProperty, new Binding (path, stringFormat: stringFormat));
                if (alignment.HasValue)
                    label.HorizontalTextAlignment = alignment.Value;
                // Both resource keys must exist and hold Color values, or this line throws; the
                // first colour applies in light theme, the second in dark.
                label.SetAppThemeColor (Label.TextColorProperty, (Color)Application.Current.Resources["LText"], (Color)Application.Current.Resources["Dtext"]);
                return label;
            }
        }
    }
}
