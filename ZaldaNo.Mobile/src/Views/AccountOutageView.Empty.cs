namespace ZaldaNo.Mobile.Views
{
    public partial class AccountOutageView
    {
    }
}
