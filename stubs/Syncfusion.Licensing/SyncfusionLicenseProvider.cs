// Stand-in for the Syncfusion.Licensing package (not served here). There is no licence here and
// none is made: no key validates, so the first control shown writes the one-line unlicensed
// notice where the real controls would show theirs.
using System;

namespace Syncfusion.Licensing
{
    public static class SyncfusionLicenseProvider
    {
        static readonly object sync = new object();
        static bool noticeShown;

        public static void RegisterLicense(string licenseKey)
        {
            // No key is valid: the stand-in holds no licence to check a key against.
        }

        /// <summary>Called by each control as it is created; the notice is written once.</summary>
        internal static void ShowUnlicensedNotice(string control)
        {
            lock (sync)
            {
                if (noticeShown)
                {
                    return;
                }
                noticeShown = true;
            }
            Console.Error.WriteLine($"Syncfusion {control}: unlicensed (no valid license key registered)");
        }
    }
}
