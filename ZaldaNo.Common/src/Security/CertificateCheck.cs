/*
 * Adds a process-wide server certificate validation callback. The callback accepts a TLS
 * certificate whose chain fails only because of an untrusted or incomplete root, provided some
 * certificate in the chain is also in one of the current user's certificate stores. Host-name
 * mismatches and missing certificates are always rejected.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;

namespace ZaldaNo.Common.Security
{
    public static class CertificateCheck
    {
        public static void VerifyCertificatesFromMyUserStore()
        {
            // ServicePointManager applies this callback to outgoing connections across the
            // application domain, and each call adds the handler again.
            ServicePointManager.ServerCertificateValidationCallback += ShouldAcceptCertificate;
        }

        private static Boolean ShouldAcceptCertificate(Object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors sslPolicyErrors)
        {
            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNameMismatch) != 0)
                return false;

            if ((sslPolicyErrors & SslPolicyErrors.RemoteCertificateNotAvailable) != 0)
                return false;

            // A null chain is rejected; a chain with no errors at all must still match one of the
            // stores below.
            if (chain == null || !HasOnlyAnchorErrors(chain))
                return false;

            // The stores are tried in this order and the first match wins; a match on any chain
            // element, whether the leaf or an issuer, is enough.
            if (ShouldAcceptInStore(StoreName.My, StoreLocation.CurrentUser, chain))
                return true;

            if (ShouldAcceptInStore(StoreName.Root, StoreLocation.CurrentUser, chain))
                return true;

            if (ShouldAcceptInStore(StoreName.AuthRoot, StoreLocation.CurrentUser, chain))
                return true;

            if (ShouldAcceptInStore(StoreName.CertificateAuthority, StoreLocation.CurrentUser, chain))
                return true;

            return false;
        }

        private static Boolean HasOnlyAnchorErrors(X509Chain chain)
        {
            const X509ChainStatusFlags anchorErrors = X509ChainStatusFlags.UntrustedRoot | X509ChainStatusFlags.PartialChain;
            // Masks out the two anchor flags and requires every remaining status to be NoError; an
            // empty ChainStatus passes.
            return chain.ChainStatus.All(status => (status.Status & ~anchorErrors) == X509ChainStatusFlags.NoError);
        }

        private static Boolean ShouldAcceptInStore(StoreName storeName, StoreLocation location, X509Chain chain)
        {
            using (X509Store store = new X509Store(storeName, location))
            {
                store.Open(OpenFlags.ReadOnly);

                foreach (X509ChainElement element in chain.ChainElements)
                {
                    // Matches on the certificate's SHA-1 hash hex string; validOnly false means
                    // that expired or otherwise invalid store entries still count as a match.
                    var cert = store.Certificates
                        .Find(X509FindType.FindByThumbprint, element.Certificate.GetCertHashString(), false)
                        .OfType<X509Certificate>()
                        .FirstOrDefault();
                    if (cert != null)
                        return true;
                }

                return false;
            }
        }
    }
}
