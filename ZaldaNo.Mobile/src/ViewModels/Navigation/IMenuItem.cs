namespace ZaldaNo.Mobile.ViewModels.Navigation
{
    /// <summary>
    /// Marks a screen model as a main-menu entry; its MenuItemAttribute says where and for whom.
    /// </summary>
    public interface IMenuItem
    {
    }
}
