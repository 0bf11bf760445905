/*
 * Builds two data templates for choosing an OTP option: a themed title label, and a list whose
 * rows show each option's Id and Text. Both views draw their data from the BindingContext they
 * inherit.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views
{
    public partial class UserRegistrationView : ContentView
    {
        private DataTemplate CreateOtpHeaderTemplate()
        {
            // The factory runs on each instantiation, so every use gets its own Label instead of
            // sharing one view.
            return new DataTemplate(() =>
            {
                var header = new Label
                {
                    Padding = new Thickness(5),
                    Text = "Select OTP option",
                    HorizontalTextAlignment = TextAlignment.Center,
                    FontSize = 16
                };
                // Uses Primary in the light theme and LText in the dark one; both keys must exist
                // in the application resources and hold Colors, or the lookup or cast throws.
                header.SetAppThemeColor(
                    Label.TextColorProperty,
                    (Color)Application.Current.Resources["Primary"],
                    (Color)Application.Current.Resources["LText"]);
                return header;
            });
        }

        private DataTemplate CreateOtpOptionsTemplate()
        {
            return new DataTemplate(() =>
            {
                var options = new ListView
                {
                    HasUnevenRows = true,
                    ItemTemplate = new DataTemplate(() =>
                    {
                        var idLabel = new Label
                        {
                            TextColor = Color.Black,
                            FontAttributes = FontAttributes.Bold
                        };
                        // Rows bind to their item, so each option needs readable Id and Text
                        // properties; a missing one leaves its label blank.
                        idLabel.SetBinding(Label.TextProperty, "Id");

                        var textLabel = new Label
                        {
                            TextColor = Color.Gray
                        };
                        textLabel.SetBinding(Label.TextProperty, "Text");

                        var stack = new StackLayout();
                        stack.Children.Add(idLabel);
                        stack.Children.Add(textLabel);

                        return new ViewCell
                        {
                            View = new Frame
                            {
                                HasShadow = false,
                                Padding = new Thickness(5),
                                Content = stack
                            }
                        };
                    })
                };
                options.SetBinding(ListView.ItemsSourceProperty, "OtpOptions", BindingMode.TwoWay);
                // Tapping a row writes that item into SelectedOTP, and setting SelectedOTP from
                // code moves the highlight.
                options.SetBinding(ListView.SelectedItemProperty, "SelectedOTP", BindingMode.TwoWay);
                return options;
            });
        }
    }
}
