/*
 * Holds the user's sign-in state in device storage: the status as an int, the saved and biometric
 * e-mails and the biometric flag in preferences, and the access token in secure storage. The
 * properties keep no fields and read storage on every access, so each writing method raises
 * PropertyChanged by hand for exactly the properties it touched. The status methods remove or
 * store the token before the status changes, so a listener reacting to UserStatus finds the token
 * already in its new state.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace ZaldaNo.Mobile.Services.UserSettingsService
{
    /// <summary>
    /// Keeps the user's status and e-mails in the device preferences, so they outlive the app,
    /// and the access token in the device's secure storage.
    /// </summary>
    public class DefaultUserSettingsService : IUserSettingsService
    {
        private const string UserStatusKey = "UserStatus";
        private const string SavedEmailKey = "SavedEmail";
        private const string BiometricEmailKey = "BiometricEmail";
        private const string IsSecurityLoginAuthenticatedKey = "IsSecurityLoginAuthenticated";
        private const string AccessTokenKey = "AccessToken";

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// With no stored status this reads as Unknown.
        /// </summary>
        public UserStatusEnum UserStatus => (UserStatusEnum)Preferences.Get(UserStatusKey, (int)UserStatusEnum.Unknown);

        public string SavedEmail => Preferences.Get(SavedEmailKey, null);

        public string AccessToken => SecureStorage.GetAsync(AccessTokenKey).GetAwaiter().GetResult();

        public string BiometricEmail => Preferences.Get(BiometricEmailKey, null);

        /// <summary>
        /// Null until SaveUserBiometricPreferences has stored a value, so a flag never set stays
        /// apart from an explicit false.
        /// </summary>
        public bool? IsSecurityLoginAuthenticated => Preferences.ContainsKey(IsSecurityLoginAuthenticatedKey)
            ? Preferences.Get(IsSecurityLoginAuthenticatedKey, false)
            : (bool?)null;

        public Task SaveUserBiometricPreferences(string biometricEmail, bool isSecurityLoginAuthenticated)
        {
            Preferences.Set(BiometricEmailKey, biometricEmail);
            Preferences.Set(IsSecurityLoginAuthenticatedKey, isSecurityLoginAuthenticated);
            Notify(nameof(BiometricEmail));
            Notify(nameof(IsSecurityLoginAuthenticated));
            return Task.CompletedTask;
        }

        public Task UpdateUserAsUnknownAsync()
        {
            SecureStorage.Remove(AccessTokenKey);
            return SetStatus(UserStatusEnum.Unknown);
        }

        public Task UpdateUserAsGuestAsync()
        {
            SecureStorage.Remove(AccessTokenKey);
            return SetStatus(UserStatusEnum.Guest);
        }

        public async Task UpdateUserAsAuthenticatedAsync(string savedEmail, string accessToken)
        {
            // Order matters: e-mail, then the token, and the status last; the token write is
            // awaited, so Authenticated is announced only after the token is stored.
            Preferences.Set(SavedEmailKey, savedEmail);
            Notify(nameof(SavedEmail));
            await SecureStorage.SetAsync(AccessTokenKey, accessToken).ConfigureAwait(false);
            await SetStatus(UserStatusEnum.Authenticated).ConfigureAwait(false);
        }

        private Task SetStatus(UserStatusEnum status)
        {
            Preferences.Set(UserStatusKey, (int)status);
            Notify(nameof(UserStatus));
            return Task.CompletedTask;
        }

        /// <summary>
        /// Callers pass the property name explicitly, since CallerMemberName would give the calling
        /// method's name instead.
        /// </summary>
        private void Notify([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
