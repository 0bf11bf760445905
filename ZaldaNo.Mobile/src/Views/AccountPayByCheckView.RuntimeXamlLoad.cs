/*
 * Loads the view's markup at runtime, then binds the comboBox field to its named combo box.
 */
using Syncfusion.XForms.ComboBox;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace ZaldaNo.Mobile.Views {
public partial class AccountPayByCheckView : ContentView {

private void __InitComponentRuntime() {
this.LoadFromXaml(typeof(AccountPayByCheckView));
// Must follow LoadFromXaml, because the named element exists only once the markup is loaded.
comboBox = this.FindByName<SfComboBox>("comboBox");
}
}
}
