/*
 * Builds the two list-cell templates in code: one shows a MenuItem control bound to each item's
 * Title, Image and Command, the other shows whatever view a converter makes from the item itself.
 * The converter is looked up in the page's resources first, then in the application's.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using MenuItemControl = ZaldaNo.Mobile.Controls.MenuItem;

namespace ZaldaNo.Mobile.Views.Pages
{
    public partial class MainPage : ContentPage
    {
        private void __InitComponentRuntime()
        {
            this.LoadFromXaml(typeof(MainPage));
		}

        private DataTemplate CreateMenuItemTemplate()
        {
            return new DataTemplate(() =>
            {
                // Thickness order is left, top, right, bottom, so cells sit 30 in from each side
                // and 10 below the previous cell.
                var menuItem = new MenuItemControl
                {
                    Margin = new Thickness(30, 10, 30, 0)
                };
                menuItem.SetBinding(MenuItemControl.TitleTextProperty, "Title");
                menuItem.SetBinding(MenuItemControl.ImageProperty, "Image");
                menuItem.SetBinding(MenuItemControl.CommandProperty, "Command");
                return new ViewCell { View = menuItem };
            });
        }

        private DataTemplate CreateViewModelTemplate()
        {
            return new DataTemplate(() =>
            {
                var contentView = new ContentView();
                // The path "." binds the whole item, so the converter receives the view model
                // itself.
                contentView.SetBinding(ContentView.ContentProperty,
                    new Binding(".", converter: FindConverter("ViewModelToViewConverter")));
                return new ViewCell { View = contentView };
            });
        }

        private IValueConverter FindConverter(string key)
        {
            // A page-level entry shadows an application one with the same key; a missing key at
            // both levels makes the indexer below throw.
            if (Resources != null && Resources.TryGetValue(key, out var value))
            {
                return (IValueConverter)value;
            }

            return (IValueConverter)Application.Current.Resources[key];
        }
    }
}
