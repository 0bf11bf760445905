using System.Windows.Input;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// The model of a whole page: the page's Appearing and Disappearing events reach it through
    /// these commands (EventToCommandBehavior), and it is its own parent.
    /// </summary>
    public abstract class BasePageViewModel : BaseControllerViewModel
    {
        public ICommand OnAppearingCommand { get; }

        public ICommand OnDisappearingCommand { get; }

        protected BasePageViewModel()
        {
            OnAppearingCommand = new Command(async () => await IndicateAppearingAsync(this));
            OnDisappearingCommand = new Command(async () => await IndicateDisappearingAsync());
        }
    }
}
