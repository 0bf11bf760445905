// Stand-in for Plugin.Fingerprint (not served here). This host has no biometric sensor: it is
// not available unless the host gives CrossFingerprint.Sensor, which then answers each request.
using System;
using System.Threading.Tasks;
using Plugin.Fingerprint.Abstractions;

namespace Plugin.Fingerprint
{
    public static class CrossFingerprint
    {
        /// <summary>Answers whether the user passed a request (host hook); null means no sensor.</summary>
        public static Func<AuthenticationRequestConfiguration, Task<bool>> Sensor { get; set; }

        public static IFingerprint Current { get; } = new HostFingerprint();

        class HostFingerprint : IFingerprint
        {
            /// <summary>
            /// Ignores allowAlternativeAuthentication; in the plugin that flag also counts a device
            /// PIN or password as available when no fingerprint is enrolled.
            /// </summary>
            public Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false) => Task.FromResult(Sensor != null);

            public async Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig)
            {
                var sensor = Sensor;
                if (sensor == null)
                {
                    return new FingerprintAuthenticationResult(FingerprintAuthenticationResultStatus.NotAvailable);
                }
                // Any false answer gives Failed; the plugin can also report Canceled,
                // TooManyAttempts and other statuses.
                return new FingerprintAuthenticationResult(await sensor(authRequestConfig).ConfigureAwait(false)
                    ? FingerprintAuthenticationResultStatus.Succeeded
                    : FingerprintAuthenticationResultStatus.Failed);
            }
        }
    }
}

namespace Plugin.Fingerprint.Abstractions
{
    public enum FingerprintAuthenticationResultStatus
    {
        Succeeded,
        Failed,
        NotAvailable
    }

    public class FingerprintAuthenticationResult
    {
        public FingerprintAuthenticationResult(FingerprintAuthenticationResultStatus status)
        {
            Status = status;
        }

        public FingerprintAuthenticationResultStatus Status { get; }
    }

    public class AuthenticationRequestConfiguration
    {
        public AuthenticationRequestConfiguration(string title, string reason)
        {
            Title = title;
            Reason = reason;
        }

        public string Title { get; }

        public string Reason { get; }
    }

    public interface IFingerprint
    {
        Task<bool> IsAvailableAsync(bool allowAlternativeAuthentication = false);

        Task<FingerprintAuthenticationResult> AuthenticateAsync(AuthenticationRequestConfiguration authRequestConfig);
    }
}
