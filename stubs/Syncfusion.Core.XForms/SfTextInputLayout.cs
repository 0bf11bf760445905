// Stand-in for Syncfusion's SfTextInputLayout (Syncfusion.Core.XForms, not served here): the hint
// above the input view, the error text below it while HasError, and the password visibility
// toggle, built from Xamarin.Forms views.
using Syncfusion.Licensing;
using Xamarin.Forms;

namespace Syncfusion.XForms.TextInputLayout
{
    [ContentProperty(nameof(InputView))]
    public class SfTextInputLayout : ContentView
    {
        public static readonly BindableProperty HintProperty = BindableProperty.Create(
            nameof(Hint), typeof(string), typeof(SfTextInputLayout), null);

        public static readonly BindableProperty ErrorTextProperty = BindableProperty.Create(
            nameof(ErrorText), typeof(string), typeof(SfTextInputLayout), null);

        public static readonly BindableProperty HasErrorProperty = BindableProperty.Create(
            nameof(HasError), typeof(bool), typeof(SfTextInputLayout), false);

        public static readonly BindableProperty ErrorColorProperty = BindableProperty.Create(
            nameof(ErrorColor), typeof(Color), typeof(SfTextInputLayout), Color.Red);

        public static readonly BindableProperty UnfocusedColorProperty = BindableProperty.Create(
            nameof(UnfocusedColor), typeof(Color), typeof(SfTextInputLayout), Color.Gray);

        public static readonly BindableProperty EnablePasswordVisibilityToggleProperty = BindableProperty.Create(
            nameof(EnablePasswordVisibilityToggle), typeof(bool), typeof(SfTextInputLayout), false);

        public static readonly BindableProperty InputViewProperty = BindableProperty.Create(
            nameof(InputView), typeof(View), typeof(SfTextInputLayout), null,
            propertyChanged: (b, o, n) => ((SfTextInputLayout)b).PlaceInputView((View)o, (View)n));

        readonly StackLayout layout = new StackLayout { Spacing = 0 };
        readonly Label hintLabel = new Label();
        readonly Label errorLabel = new Label();
        readonly Button passwordToggle = new Button();

        public SfTextInputLayout()
        {
            SyncfusionLicenseProvider.ShowUnlicensedNotice(nameof(SfTextInputLayout));
            hintLabel.SetBinding(Label.TextProperty, new Binding(nameof(Hint), source: this));
            // The hint keeps UnfocusedColor even while the input has focus, and its colour does
            // not change while HasError, unlike Syncfusion's SfTextInputLayout, which uses
            // FocusedColor on focus and ErrorColor on error.
            hintLabel.SetBinding(Label.TextColorProperty, new Binding(nameof(UnfocusedColor), source: this));
            errorLabel.SetBinding(Label.TextProperty, new Binding(nameof(ErrorText), source: this));
            errorLabel.SetBinding(Label.TextColorProperty, new Binding(nameof(ErrorColor), source: this));
            errorLabel.SetBinding(IsVisibleProperty, new Binding(nameof(HasError), source: this));
            // The toggle is a plain button labelled Show or Hide, placed below the error text,
            // unlike Syncfusion's layout, which shows an eye icon at the end of the input.
            passwordToggle.SetBinding(IsVisibleProperty, new Binding(nameof(EnablePasswordVisibilityToggle), source: this));
            passwordToggle.Clicked += (s, e) => TogglePasswordVisibility();
            layout.Children.Add(hintLabel);
            layout.Children.Add(errorLabel);
            layout.Children.Add(passwordToggle);
            Content = layout;
            UpdateToggleText();
        }

        public string Hint
        {
            get => (string)GetValue(HintProperty);
            set => SetValue(HintProperty, value);
        }

        public string ErrorText
        {
            get => (string)GetValue(ErrorTextProperty);
            set => SetValue(ErrorTextProperty, value);
        }

        public bool HasError
        {
            get => (bool)GetValue(HasErrorProperty);
            set => SetValue(HasErrorProperty, value);
        }

        public Color ErrorColor
        {
            get => (Color)GetValue(ErrorColorProperty);
            set => SetValue(ErrorColorProperty, value);
        }

        public Color UnfocusedColor
        {
            get => (Color)GetValue(UnfocusedColorProperty);
            set => SetValue(UnfocusedColorProperty, value);
        }

        public bool EnablePasswordVisibilityToggle
        {
            get => (bool)GetValue(EnablePasswordVisibilityToggleProperty);
            set => SetValue(EnablePasswordVisibilityToggleProperty, value);
        }

        public View InputView
        {
            get => (View)GetValue(InputViewProperty);
            set => SetValue(InputViewProperty, value);
        }

        // The input view sits between the hint and the error text.
        void PlaceInputView(View oldView, View newView)
        {
            if (oldView != null)
            {
                layout.Children.Remove(oldView);
            }
            if (newView != null)
            {
                layout.Children.Insert(1, newView);
            }
            UpdateToggleText();
        }

        void TogglePasswordVisibility()
        {
            if (InputView is Entry entry)
            {
                entry.IsPassword = !entry.IsPassword;
                UpdateToggleText();
            }
        }

        void UpdateToggleText() => passwordToggle.Text = (InputView as Entry)?.IsPassword == false ? "Hide" : "Show";
    }
}
