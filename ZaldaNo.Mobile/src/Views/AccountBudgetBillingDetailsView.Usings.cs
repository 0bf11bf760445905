using ZaldaNo.Mobile.Base;
using Xamarin.Forms.Xaml;
using ZaldaNo.Mobile.Resources.Strings;
using ZaldaNo.Mobile.Common.Interfaces;
using ZaldaNo.Common.LoginModels;
using ZaldaNo.Mobile.Helpers;
using ZaldaNo.Mobile.ViewModels;
using ZaldaNo.Mobile.Common.Extensions;
using Xamarin.Forms;
using ZaldaNo.Mobile.CustomViews;
using ZaldaNo.Mobile.Common.Models;
using ZaldaNo.Common.GlobalSearch;
using ZaldaNo.Mobile.Common.Models.GlobalSearch;
using ZaldaNo.Common.Extensions;
using Syncfusion.ListView.XForms;
using ZaldaNo.Mobile.Common.Entities;
using Xamarin.Essentials;
using Syncfusion.XForms.PopupLayout;
using System.Xml.Serialization;

namespace ZaldaNo.Mobile.Views
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountBudgetBillingDetailsView : ContentView
    {
    }
}
