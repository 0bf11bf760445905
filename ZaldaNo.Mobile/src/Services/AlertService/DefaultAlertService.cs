using System.Threading.Tasks;
using Xamarin.Forms;

namespace ZaldaNo.Mobile.Services.AlertService
{
    /// <summary>
    /// Shows dialogs on the current main page, so it needs Application.Current.MainPage to be set.
    /// </summary>
    public class DefaultAlertService : IAlertService
    {
        /// <summary>
        /// This class implements an asynchronous Popup Alert passing in a title, message, and cancel
        /// </summary>
        /// <param name="title">The title of the alert</param>
        /// <param name="message">The message for the alert</param>
        /// <param name="cancel">The cancel string</param>
        public Task DisplayAlertAsync(string title, string message, string cancel)
        {
            // The returned task completes when the user dismisses the alert.
            return Application.Current.MainPage.DisplayAlert(title, message, cancel);
        }

        /// <summary>
        /// This class implements an asynchronous Alert pop-up with confirmation passing in a title, cancel string, destruction string, and a string buttons list
        /// </summary>
        /// <param name="title">The title of the alert</param>
        /// <param name="cancel">The cancel string</param>
        /// <param name="destruction">The destruction string</param>
        /// <param name="buttons">A string array of the popup buttons</param>
        public Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons)
        {
            // The task yields the text of the button the user tapped.
            return Application.Current.MainPage.DisplayActionSheet(title, cancel, destruction, buttons);
        }
    }
}
