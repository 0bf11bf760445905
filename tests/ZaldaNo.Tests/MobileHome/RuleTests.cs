using System.ComponentModel;
using ZaldaNo.Common.Features;
using ZaldaNo.Mobile.Services.FeatureService;
using ZaldaNo.Mobile.Services.UserSettingsService;
using ZaldaNo.Mobile.Validation;
using ZaldaNo.Mobile.ViewModels.Common;
using ZaldaNo.Mobile.ViewModels.Navigation;
using ZaldaNo.Mobile.ViewModels.Pages;
using Xunit;

namespace ZaldaNo.Tests.MobileHome
{
    /// <summary>
    /// The rules sign-in and the menu rest on: e-mail and password validation, and which menu
    /// entries a guest or a signed-in user sees with which features on.
    /// </summary>
    [Collection("Device")]
    public class RuleTests
    {
        /// <summary>
        /// Surrounding spaces are accepted, so the validator trims its input. A missing dot in the
        /// domain, a space in the name, a doubled @ and an empty string are each rejected.
        /// </summary>
        [Theory]
        [InlineData("ana.rivera@example.com", true)]
        [InlineData(" ana.rivera@example.com ", true)]
        [InlineData("ana.rivera@example", false)]
        [InlineData("ana rivera@example.com", false)]
        [InlineData("ana@@example.com", false)]
        [InlineData("", false)]
        public void EmailIsNameAtDomainDotTld(string email, bool valid)
        {
            Assert.Equal(valid, EmailValidator.IsValid(email));
        }

        /// <summary>
        /// Seven characters fail even with a letter and a digit. Eight letters only or eight digits
        /// only fail too. Null returns false rather than throwing.
        /// </summary>
        [Theory]
        [InlineData("Sunny-Day-1", true)]
        [InlineData("abcdefg1", true)]
        [InlineData("abcdef1", false)]
        [InlineData("abcdefgh", false)]
        [InlineData("12345678", false)]
        [InlineData(null, false)]
        public void PasswordHasEightCharactersWithALetterAndADigit(string password, bool valid)
        {
            Assert.Equal(valid, PasswordValidator.IsValid(password));
        }

        /// <summary>
        /// Each expected string shows one of three outcomes. "menu" plus titles in Order means the
        /// menu opened. "shown" plus a title means a single visible entry was opened directly.
        /// "none" means the category had nothing to offer. For a guest with no features, only the
        /// Streetlight entry is expected under Outages, so the Outage entry depends on
        /// OutageReporting. "Find Help" appears only for guests and "My Profile" only for signed-in
        /// users.
        /// </summary>
        [Theory]
        [InlineData(UserStatusEnum.Guest, "", MenuItemCategoryEnum.Outages, "shown Report a Streetlight Out")]
        [InlineData(UserStatusEnum.Guest, "OutageReporting", MenuItemCategoryEnum.Outages, "menu Outage Status / Report Outage, Report a Streetlight Out")]
        [InlineData(UserStatusEnum.Authenticated, "OutageReporting", MenuItemCategoryEnum.Payments, "shown Payment Locations")]
        [InlineData(UserStatusEnum.Authenticated, "PayByCheck", MenuItemCategoryEnum.Payments, "menu Pay By Check, Payment Locations")]
        [InlineData(UserStatusEnum.Guest, "", MenuItemCategoryEnum.Profile, "menu Application Settings, Find Help")]
        [InlineData(UserStatusEnum.Authenticated, "", MenuItemCategoryEnum.Profile, "menu My Profile, Application Settings")]
        [InlineData(UserStatusEnum.Authenticated, "", MenuItemCategoryEnum.ContactUs, "none")]
        public async Task MenuShowsTheEntriesForTheStatusAndFeatures(UserStatusEnum status, string features, MenuItemCategoryEnum category, string expected)
        {
            // An empty features string splits to no entries, so no feature is enabled. Each name
            // must match a FeatureKeysEnum member, or Enum.Parse throws.
            var enabled = features.Split(',', StringSplitOptions.RemoveEmptyEntries).Select(Enum.Parse<FeatureKeysEnum>).ToList();
            var model = new MainPageModel(new UserSettings(status), null, new Features(enabled),
                new IMenuItem[] { new Streetlight(), new Outage(), new Locations(), new PayByCheck(), new Help(), new Settings(), new Profile() });
            // The model is passed as its own argument. This raises the appearing step, which has
            // to run before any menu can be opened.
            await model.IndicateAppearingAsync(model);

            // ContactUs falls to the default arm. None of the seven entries has that category,
            // which gives "none".
            await (category switch
            {
                MenuItemCategoryEnum.Outages => model.ShowOutagesMenuAsync(),
                MenuItemCategoryEnum.Payments => model.ShowPaymentsMenuAsync(),
                MenuItemCategoryEnum.Profile => model.ShowProfileMenuAsync(),
                _ => model.ShowContactUsMenuAsync(),
            });

            // An open menu is checked first. A model with no open menu and no current view model
            // reports "none".
            var shown = model.IsMenuOpen ? "menu " + string.Join(", ", model.MenuItems.Select(m => m.Title))
                : model.CurrentViewModel != null ? "shown " + model.CurrentMenuItem.Title : "none";
            Assert.Equal(expected, shown);
        }

        abstract class Entry : BaseControllerViewModel, IMenuItem
        {
            protected override bool EnableAnalytics => false;
        }

        [MenuItem(Category = MenuItemCategoryEnum.Outages, Order = 0, Title = "Outage Status / Report Outage", Visibility = MenuItemVisibilityEnum.Both)]
        class Outage : Entry { }

        [MenuItem(Category = MenuItemCategoryEnum.Outages, Order = 3, Title = "Report a Streetlight Out", Visibility = MenuItemVisibilityEnum.Both)]
        class Streetlight : Entry { }

        [MenuItem(Category = MenuItemCategoryEnum.Payments, Order = 0, Title = "Pay By Check", Visibility = MenuItemVisibilityEnum.Both)]
        class PayByCheck : Entry { }

        [MenuItem(Category = MenuItemCategoryEnum.Payments, Order = 1, Title = "Payment Locations", Visibility = MenuItemVisibilityEnum.Both)]
        class Locations : Entry { }

        [MenuItem(Category = MenuItemCategoryEnum.Profile, Order = 0, Title = "My Profile", Visibility = MenuItemVisibilityEnum.Authenticated)]
        class Profile : Entry { }

        [MenuItem(Category = MenuItemCategoryEnum.Profile, Order = 2, Title = "Application Settings", Visibility = MenuItemVisibilityEnum.Both)]
        class Settings : Entry { }

        [MenuItem(Category = MenuItemCategoryEnum.Profile, Order = 5, Title = "Find Help", Visibility = MenuItemVisibilityEnum.Guest)]
        class Help : Entry { }

        /// <summary>
        /// Reports only the fixed status, with null for every other value. Its methods that change
        /// the user throw NotSupportedException, so a test fails if the model tries to change the
        /// user's state.
        /// </summary>
        class UserSettings : IUserSettingsService
        {
            public UserSettings(UserStatusEnum status) => UserStatus = status;
            public event PropertyChangedEventHandler PropertyChanged;
            public UserStatusEnum UserStatus { get; }
            public string SavedEmail => null;
            public string AccessToken => null;
            public string BiometricEmail => null;
            public bool? IsSecurityLoginAuthenticated => null;
            public Task SaveUserBiometricPreferences(string biometricEmail, bool isSecurityLoginAuthenticated) => throw new NotSupportedException();
            public Task UpdateUserAsUnknownAsync() => throw new NotSupportedException();
            public Task UpdateUserAsGuestAsync() => throw new NotSupportedException();
            public Task UpdateUserAsAuthenticatedAsync(string savedEmail, string accessToken) => throw new NotSupportedException();
        }

        /// <summary>
        /// A feature counts as enabled only if the list given to the constructor contains it.
        /// </summary>
        class Features : IFeatureService
        {
            public Features(IList<FeatureKeysEnum> enabled) => Enabled = enabled;
            public IList<FeatureKeysEnum> Enabled { get; }
            public bool IsFeatureEnabled(FeatureKeysEnum featureKey) => Enabled.Contains(featureKey);
        }
    }
}
