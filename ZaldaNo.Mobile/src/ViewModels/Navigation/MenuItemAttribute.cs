/*
 * Attribute that carries menu metadata: category, order, title, image, visibility, and whether
 * tabs are shown, which defaults to true.
 */
using System;

namespace ZaldaNo.Mobile.ViewModels.Navigation
{
    public class MenuItemAttribute : Attribute
    {
        public MenuItemCategoryEnum Category { get; set; }
        public int Order { get; set; }
        public string Title { get; set; }
        public string Image { get; set; }
        public MenuItemVisibilityEnum Visibility { get; set; }
        public bool ShowTabs { get; set; } = true;
    }
}
