using ZaldaNo.Api.Client.AccountApi;
using ZaldaNo.Api.Client.LoginApi;
using ZaldaNo.Api.Client.OnboardingApi;
using ZaldaNo.Api.Client.ProductCatalogApi;
using ZaldaNo.Common.Model.Account;
using ZaldaNo.Common.Model.Onboarding;
using ZaldaNo.Common.Model.Product;
using ZaldaNo.Mobile.Alert;
using ZaldaNo.Mobile.Alert.Loader;
using ZaldaNo.Mobile.Annotations;
using ZaldaNo.Mobile.Listener;
using ZaldaNo.Mobile.Permissions;
using ZaldaNo.Mobile.Permissions.Media;
using ZaldaNo.Mobile.ViewCells;
using ZaldaNo.Mobile.Views.Drawer;
using ZaldaNo.Mobile.Views.Form;
using FFImageLoading;
using FFImageLoading.Forms;
using FFImageLoading.Transformations;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class AccountView : ContentView
{
}
