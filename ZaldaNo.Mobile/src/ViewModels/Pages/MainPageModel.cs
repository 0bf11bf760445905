/*
 * Drives the app's main page: it turns the injected menu item definitions into menu entries,
 * groups them by category, and swaps the single hosted child view model when the user picks one.
 * OnAppearingAsync reads each definition's MenuItemAttribute to build the ordered _allMenuItems
 * list. Every show method depends on that list, so OnAppearingAsync must run before ShowViewAsync
 * or any category command. A category command filters the list by feature flags and user status,
 * then either opens the menu with the remaining entries or shows the only one directly.
 * ShowViewModelAsync is the only place CurrentMenuItem changes, and it raises the child's
 * disappearing and appearing hooks around the swap.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Threading.Tasks;
using ZaldaNo.Common.Features;
using ZaldaNo.Mobile.Localization;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.Services.NavigationService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using FFImageLoading.Svg.Forms;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels.Pages
{
    public class MainPageModel : BasePageViewModel
    {
        private string _paymentLocationsViewSearchBarHint;
        private MenuItemViewModel _currentMenuItem;
        private bool _isMenuOpen;
        private IList<MenuItemViewModel> _menuItems;
        private readonly IUserSettingsService _userSettingsService;

        private readonly INavigationService _navigationService;
        private readonly IList<IMenuItem> _menuItemDefinitions;
        private readonly IFeatureService _featureService;

        /// <summary>
        /// Every menu entry, sorted by Order and rebuilt on each appearance; MenuItems holds only
        /// the subset of one category that is listed in the open menu.
        /// </summary>
        private IList<MenuItemViewModel> _allMenuItems;

        public Command CloseMenuCommand { get; }

        public Command ShowHomeMenuCommand { get; }

        public Command ShowPaymentsMenuCommand { get; }

        public Command ShowOutagesMenuCommand { get; }

        public Command ShowProfileMenuCommand { get; }

        public Command ShowContactUsMenuCommand { get; }

        public string PaymentLocationsViewSearchBarHint
        {
            get => _paymentLocationsViewSearchBarHint;
            set
            {
                if (string.Equals(_paymentLocationsViewSearchBarHint, value, StringComparison.Ordinal))
                {
                    return;
                }

                _paymentLocationsViewSearchBarHint = value;
                NotifyPropertyChanged(nameof(PaymentLocationsViewSearchBarHint));
            }
        }

        public MenuItemViewModel CurrentMenuItem
        {
            get => _currentMenuItem;

            private set
            {
                if (Equals(_currentMenuItem, value))
                {
                    return;
                }

                _currentMenuItem = value;
                // The dependent properties are raised before CurrentMenuItem itself; all three
                // read CurrentMenuItem, so bindings that re-read them already see the new value.
                NotifyPropertyChanged(nameof(ShouldShowTabs));
                NotifyPropertyChanged(nameof(CurrentViewModel));
                NotifyPropertyChanged(nameof(SearchViewModel));
                NotifyPropertyChanged(nameof(CurrentMenuItem));
            }
        }

        public BaseControllerViewModel CurrentViewModel => CurrentMenuItem?.ViewModel;

        public ISearchViewModel SearchViewModel => CurrentViewModel as ISearchViewModel;

        /// <summary>
        /// With no current item, tabs are shown by default.
        /// </summary>
        public bool ShouldShowTabs => CurrentMenuItem?.ShowTabs ?? true;

        public bool IsMenuOpen
        {
            get => _isMenuOpen;

            set
            {
                if (_isMenuOpen == value)
                {
                    return;
                }

                _isMenuOpen = value;
                NotifyPropertyChanged(nameof(IsMenuOpen));
            }
        }

        protected override bool EnableAnalytics => false;

        public IList<MenuItemViewModel> MenuItems
        {
            get => _menuItems;

            private set
            {
                if (Equals(MenuItems, value))
                {
                    return;
                }

                _menuItems = value;
                NotifyPropertyChanged(nameof(MenuItems));
            }
        }

        public MainPageModel(IUserSettingsService userSettingsService,
                             INavigationService navigationService,
                             IFeatureService featureService,
                             IList<IMenuItem> menuItemDefinitions)
        {
            _userSettingsService = userSettingsService;
            _navigationService = navigationService;
            _menuItemDefinitions = menuItemDefinitions;
            _featureService = featureService;

            BusyStatus = BusyStatusEnum.Initializing;

            CloseMenuCommand = new Command(CloseMenu);

            ShowHomeMenuCommand = new Command(async () => await ShowHomeMenuAsync());

            ShowPaymentsMenuCommand = new Command(async () => await ShowPaymentsMenuAsync());

            ShowOutagesMenuCommand = new Command(async () => await ShowOutagesMenuAsync());

            ShowProfileMenuCommand = new Command(async () => await ShowProfileMenuAsync());

            ShowContactUsMenuCommand = new Command(async () => await ShowContactUsMenuAsync());

            // A language change reloads only the search bar hint. Menu titles are localized when
            // OnAppearingAsync rebuilds the list, so they take on a new language at the next
            // appearance.
            LoadText();
            MessagingCenter.Subscribe<LanguageSelectionViewModel>(this, nameof(SettingsEvents.LanguageChanged), (sender) =>
            {
                LoadText();
            });
        }

        protected override async Task OnAppearingAsync()
        {
            // Navigation to login is requested here, and the rest of the method still runs
            // afterward.
            if (_userSettingsService.UserStatus == UserStatusEnum.Unknown)
            {
                _navigationService.GoToLoginPage();
            }

            var allMenuItems = new List<MenuItemViewModel>();

            foreach (var menuItem in _menuItemDefinitions)
            {
                // Each definition must carry a MenuItemAttribute, since First throws on an empty
                // result, and must derive from BaseControllerViewModel for the cast below.
                // Inherited attributes count. The attribute supplies category, order, title, icon,
                // visibility and the tab setting.
                var menuDefinitionAttribute = (MenuItemAttribute)menuItem.GetType().GetCustomAttributes(typeof(MenuItemAttribute), true).First();

                ImageSource menuItemImage = null;
                if (!string.IsNullOrWhiteSpace(menuDefinitionAttribute.Image))
                {
                    // The icon is an embedded SVG resource recolored with the primary color map;
                    // an empty or whitespace Image leaves the entry without an icon.
                    menuItemImage = SvgImageSource.FromResource(menuDefinitionAttribute.Image, null, 0, 0, true, Business.Colors.PrimaryColorMap);
                }

                var menuItemVm = new MenuItemViewModel(menuDefinitionAttribute.Category,
                                                       menuDefinitionAttribute.Order,
                                                       menuDefinitionAttribute.Title,
                                                       menuItemImage,
                                                       menuDefinitionAttribute.Visibility,
                                                       menuDefinitionAttribute.ShowTabs,
                                                       (BaseControllerViewModel)menuItem);
                // The command captures this entry, so picking it from the menu shows exactly its
                // view model.
                menuItemVm.Command = new Command(async () => await ShowViewModelAsync(menuItemVm));

                // Known English attribute titles are replaced by localized strings, and any other
                // title is kept as is. The feature checks in ShowCategoryMenuAsync find the outage
                // and pay-by-check entries by their localized titles, so they rely on this
                // substitution.
                if (menuItemVm.Title=="Phone")
                {
                    menuItemVm.Title = "contactViewPhoneTitle".Localized();
                }
                else if (menuItemVm.Title=="Email")
                {
                    menuItemVm.Title = "contactViewEmailTitle".Localized();
                }
                else if (menuItemVm.Title == "Mail")
                {
                    menuItemVm.Title = "contactViewMailTitle".Localized();
                }
                else if(menuItemVm.Title=="Outage Status / Report Outage")
                {
                    menuItemVm.Title = "accountOutageViewTitle".Localized();
                }
                //Outage Menu
                else if(menuItemVm.Title== "Outage Map")
                {
                    menuItemVm.Title = "outageMapViewTitle".Localized();
                }
                else if(menuItemVm.Title== "Outage Summary")
                {
                    menuItemVm.Title = "outageSummaryViewTitle".Localized();
                }

                //Payment Menu
                else if (menuItemVm.Title== "Pay By Check")
                {
                    menuItemVm.Title = "accountPayByCheckViewTitle".Localized();
                }
                else if (menuItemVm.Title== "Payment Locations")
                {
                    menuItemVm.Title = "paymentLocationsViewTitle".Localized();
                }

                //Settings Menu
                else if (menuItemVm.Title== "Application Settings")
                {
                    menuItemVm.Title = "applicationSettingsTitle".Localized();
                }

                //Profile Menu
                else if (menuItemVm.Title== "My Profile")
                {
                    menuItemVm.Title = "userProfileViewTitle".Localized();
                }
                else if (menuItemVm.Title== "Submit a Meter Reading")
                {
                    menuItemVm.Title = "accountMeterReadViewTitle".Localized();
                }
                else if (menuItemVm.Title== "Notification Settings")
                {
                    menuItemVm.Title = "accountNotificationViewTitle".Localized();
                }
                else if (menuItemVm.Title=="Report a Streetlight Out")
                {
                    menuItemVm.Title = "streetlightOutageViewTitle".Localized();
                }


                allMenuItems.Add(menuItemVm);
            }

            // OrderBy is stable, so entries with equal Order keep the order of the definitions.
            // Each appearance builds fresh MenuItemViewModel instances.
            _allMenuItems = allMenuItems.OrderBy(vm => vm.Order).ToList();

            // Only the first appearance picks a view; later appearances keep the current item.
            if (CurrentMenuItem == null)
            {
                await ShowHomeMenuAsync().ConfigureAwait(true);
            }
        }

        public void CloseMenu()
        {
            IsMenuOpen = false;
        }

        /// <summary>
        /// Matches the exact runtime type of each entry's view model, so a subclass of
        /// viewModelType does not match. If nothing matches, null is passed on, and the current
        /// view is told it is disappearing and then cleared, leaving CurrentViewModel null.
        /// </summary>
        public Task ShowViewAsync(Type viewModelType)
        {
            var menuItem = _allMenuItems.FirstOrDefault(mi => mi.ViewModel.GetType() == viewModelType);
            return ShowViewModelAsync(menuItem);
        }

        public Task ShowHomeMenuAsync()
        {      
            return ShowCategoryMenuAsync(MenuItemCategoryEnum.Home);
        }

        public Task ShowPaymentsMenuAsync()
        {
            return ShowCategoryMenuAsync(MenuItemCategoryEnum.Payments);
        }

        public Task ShowOutagesMenuAsync()
        {
            return ShowCategoryMenuAsync(MenuItemCategoryEnum.Outages);
        }

        public Task ShowProfileMenuAsync()
        {
            return ShowCategoryMenuAsync(MenuItemCategoryEnum.Profile);
        }

        public Task ShowContactUsMenuAsync()
        {
            return ShowCategoryMenuAsync(MenuItemCategoryEnum.ContactUs);
        }

        /// <summary>
        /// Example: Payments has three entries, pay by check is disabled, and the user is a guest.
        /// The pay-by-check entry is dropped, then only Guest or Both entries are kept. If two
        /// remain, they are listed and the menu opens; a single survivor is shown directly; none
        /// leaves everything unchanged.
        /// </summary>
        private async Task ShowCategoryMenuAsync(MenuItemCategoryEnum category)
        {
            var menuItems = _allMenuItems.Where(mi => mi.Category == category).ToList();
            if (menuItems != null)
            {
                // The outage entry is found by its localized title and is removed only when the
                // OutageReporting feature is off; only the first match is removed.
                if (menuItems.Any(x =>
                    !string.IsNullOrEmpty(x.Title) && x.Title.Equals("accountOutageViewTitle".Localized())) &&
                    !_featureService.IsFeatureEnabled(FeatureKeysEnum.OutageReporting))
                {
                    int outageViewIndex = menuItems.IndexOf(menuItems.Where(x => 
                        !string.IsNullOrEmpty(x.Title) && x.Title.Equals("accountOutageViewTitle".Localized())).FirstOrDefault());
                    menuItems.RemoveAt(outageViewIndex);
                }
            }
            if (menuItems != null)
            {
                // The same removal applies to the pay-by-check entry, gated by the PayByCheck
                // feature.
                if (menuItems.Any(x =>
                    !string.IsNullOrEmpty(x.Title) && x.Title.Equals("accountPayByCheckViewTitle".Localized())) &&
                    !_featureService.IsFeatureEnabled(FeatureKeysEnum.PayByCheck))
                {
                    int payByCheckViewIndex = menuItems.IndexOf(menuItems.Where(x =>
                        !string.IsNullOrEmpty(x.Title) && x.Title.Equals("accountPayByCheckViewTitle".Localized())).FirstOrDefault());
                    menuItems.RemoveAt(payByCheckViewIndex);
                }
            }

            // Any status other than Authenticated, including Unknown, is treated as a guest here.
            if (_userSettingsService.UserStatus == UserStatusEnum.Authenticated)
            {
                menuItems = menuItems.Where(mi => mi.Visibility == MenuItemVisibilityEnum.Authenticated ||
                                                  mi.Visibility == MenuItemVisibilityEnum.Both)
                                     .ToList();
            }
            else
            {
                menuItems = menuItems.Where(mi => mi.Visibility == MenuItemVisibilityEnum.Guest || mi.Visibility == MenuItemVisibilityEnum.Both)
                                     .ToList();
            }

            // With more than one entry, the list is published and the menu opens for the user to
            // choose. With exactly one, the menu is skipped and that view is shown. With none, the
            // current view and the menu state stay as they are.
            if (menuItems.Count() > 1)
            {
                MenuItems = menuItems.ToList();
                IsMenuOpen = true;
            }
            else if (menuItems.Any())
            {
                await ShowViewModelAsync(menuItems.First()).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// The order matters: the outgoing view model is told it is disappearing before
        /// CurrentMenuItem changes, then the menu closes, and only then does the new view model
        /// appear, receiving this page model. Choosing the current item again still runs both hooks
        /// on the same view model, because only the property setter ignores the repeat.
        /// </summary>
        private async Task ShowViewModelAsync(MenuItemViewModel menuItem)
        {
            if (CurrentViewModel != null)
            {
                await CurrentViewModel.IndicateDisappearingAsync().ConfigureAwait(true);
            }

            CurrentMenuItem = menuItem;
            CloseMenu();

            if (CurrentViewModel != null)
            {
                await CurrentViewModel.IndicateAppearingAsync(this).ConfigureAwait(true);
            }
        }

        /// <summary>
        /// Runs at construction and on each LanguageChanged message.
        /// </summary>
        private void LoadText()
        {
            PaymentLocationsViewSearchBarHint = "paymentLocationsViewSearchBarHint".Localized();
        }
    }
}
