/*
 * Holds one built main-menu entry. Category, order, image, visibility, tab flag and screen are
 * fixed at construction, while Title and Command raise PropertyChanged through SetProperty so a
 * row can be updated later. The constructor writes the title field directly, so construction
 * raises no notification.
 */
using System.Windows.Input;
using Xamarin.Forms;
using ZaldaNo.Mobile.ViewModels.Common;

namespace ZaldaNo.Mobile.ViewModels.Navigation
{
    /// <summary>
    /// One built main-menu entry: the screen it shows, and the title, icon and command of its row.
    /// </summary>
    public class MenuItemViewModel : BaseViewModel
    {
        private string _title;
        /// <summary>
        /// Starts null; the row has no action until Command is assigned.
        /// </summary>
        private ICommand _command;

        public MenuItemCategoryEnum Category { get; }

        public int Order { get; }

        public ImageSource Image { get; }

        public MenuItemVisibilityEnum Visibility { get; }

        public bool ShowTabs { get; }

        /// <summary>
        /// The screen the entry shows; an instance is given, not a type.
        /// </summary>
        public BaseControllerViewModel ViewModel { get; }

        public string Title
        {
            get => _title;
            set => SetProperty(ref _title, value, nameof(Title));
        }

        public ICommand Command
        {
            get => _command;
            set => SetProperty(ref _command, value, nameof(Command));
        }

        public MenuItemViewModel(MenuItemCategoryEnum category, int order, string title, ImageSource image,
                                 MenuItemVisibilityEnum visibility, bool showTabs, BaseControllerViewModel viewModel)
        {
            Category = category;
            Order = order;
            // The field is assigned directly, skipping SetProperty, because no binding is attached
            // yet.
            _title = title;
            Image = image;
            Visibility = visibility;
            ShowTabs = showTabs;
            ViewModel = viewModel;
        }
    }
}
