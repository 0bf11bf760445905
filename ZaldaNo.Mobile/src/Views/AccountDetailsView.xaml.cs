/*
 * Loads the view's markup at runtime and links the named collection view in it to the
 * meterListView field.
 */
namespace ZaldaNo.Mobile.Views
{
    public partial class AccountDetailsView : global::Xamarin.Forms.ContentView
    {
        private void __InitComponentRuntime()
        {
            global::Xamarin.Forms.Xaml.Extensions.LoadFromXaml(this, typeof(global::ZaldaNo.Mobile.Views.AccountDetailsView));
            // Must follow the load, because the name "meterListView" can only be found after the
            // markup has been loaded.
            meterListView = global::Xamarin.Forms.NameScopeExtensions.FindByName<global::Xamarin.Forms.CollectionView>(this, "meterListView");
        }

        [global::System.CodeDom.Compiler.GeneratedCode("Xamarin.Forms.Build.Tasks.XamlG", "2.0.0.0")]
        global::Xamarin.Forms.CollectionView meterListView;
    }
}
