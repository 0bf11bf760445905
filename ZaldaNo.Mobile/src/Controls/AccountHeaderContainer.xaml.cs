/*
 * A Xamarin.Forms view that gives its XAML layout two two-way bindable properties, an account view
 * model and a find-account text. Each setter skips unchanged values before storing the value and
 * raising a change notice.
 */
using ZaldaNo.Mobile.ViewModels.Common;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Controls
{
    public partial class AccountHeaderContainer : ContentView
    {
        public static readonly BindableProperty AccountInfoProperty =
            BindableProperty.Create(
                nameof(AccountInfo),
                typeof(AccountInfoViewModel),
                typeof(AccountHeaderContainer),
                default(AccountInfoViewModel),
                BindingMode.TwoWay);
        public AccountInfoViewModel AccountInfo
        {
            get => (AccountInfoViewModel)GetValue(AccountInfoProperty);
            set
            {
                // This guard runs only when code assigns the CLR property; bindings call SetValue
                // directly and bypass it.
                if (Equals(AccountInfo, value)) return;

                SetValue(AccountInfoProperty, value);
                OnPropertyChanged();
            }
        }

        public static readonly BindableProperty FindAccountTextProperty =
            BindableProperty.Create(
                nameof(FindAccountText),
                typeof(string),
                typeof(AccountHeaderContainer),
                default(string),
                BindingMode.TwoWay);
        public string FindAccountText
        {
            get => (string)GetValue(FindAccountTextProperty);
            set
            {
                // Ordinal comparison is case-sensitive, so changing "abc" to "ABC" counts as a
                // change, while null to null does not.
                if (string.Equals(FindAccountText, value, System.StringComparison.Ordinal)) return;

                SetValue(FindAccountTextProperty, value);
                OnPropertyChanged();
            }
        }

        public AccountHeaderContainer()
        {
            // Loads the XAML-defined child elements, which must exist before the view is used.
            InitializeComponent();
        }
    }
}
