/*
 * Enums for drawer menu items: a category, and visibility for authenticated users, guests or both.
 */
namespace ZaldaNo.Mobile.ViewModels.Navigation
{
    public enum MenuItemCategoryEnum
    {
        Payments = 0,
        Outages = 1,
        Home = 2,
        Profile = 3,
        ContactUs = 4
    }

    public enum MenuItemVisibilityEnum
    {
        Authenticated = 0,
        Guest = 1,
        Both = 2
    }
}
