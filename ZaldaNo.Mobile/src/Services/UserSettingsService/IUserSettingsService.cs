/*
 * Exposes the sign-in status, saved email, access token and biometric preferences with change
 * notifications. Each status is set through its own async Update call, and only the authenticated
 * call takes an email and a token.
 */
using System.ComponentModel;
using System.Threading.Tasks;

namespace ZaldaNo.Mobile.Services.UserSettingsService
{
    public enum UserStatusEnum
    {
        /// <summary>
        /// Unknown is zero, so an unset UserStatusEnum value reads as Unknown.
        /// </summary>
        Unknown = 0,
        Authenticated = 1,
        Guest = 2
    }

    public interface IUserSettingsService : INotifyPropertyChanged
    {
        UserStatusEnum UserStatus {get;}

        string SavedEmail { get; }

        /// <summary>
        /// The token saved at sign-in; null once signed out or as a guest.
        /// </summary>
        string AccessToken { get; }

        string BiometricEmail { get; }

        bool? IsSecurityLoginAuthenticated { get; }

        Task SaveUserBiometricPreferences(string biometricEmail, bool isSecurityLoginAuthenticated);

        Task UpdateUserAsUnknownAsync();

        Task UpdateUserAsGuestAsync();

        Task UpdateUserAsAuthenticatedAsync(string savedEmail, string accessToken);
    }
}
