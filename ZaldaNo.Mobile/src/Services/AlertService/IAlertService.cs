/*
 * Shows an alert dialog, or an action sheet whose call returns a string.
 */
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.AlertService
{
    public interface IAlertService
    {
        Task DisplayAlertAsync(string title, string message, string cancel);
        Task<string> DisplayActionSheet(string title, string cancel, string destruction, params string[] buttons);
    }
}
