using System;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Result carrying a single link for notifications.
    /// </summary>
    public class GetNotificationResult
    {
        /// <summary>
        /// 
        /// 	in: string ($uri)
        /// 	out: string ($uri)
        /// </summary>
        public Uri HashedLink { get; }

        /// <summary>
        /// The link is stored as given and may be null.
        /// </summary>
        public GetNotificationResult(Uri hashedLink)
        {
            HashedLink = hashedLink;
        }
    }
}
