namespace ZaldaNo.Api.Models.Accounts.Paperless
{
    /// <summary>
    /// Paperless status after the update.
    /// </summary>
    public class UpdatePaperlessResult
    {
        /// <summary>
        /// Paperless enrollment status
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool IsPaperless { get; }

        public UpdatePaperlessResult(bool isPaperless)
        {
            IsPaperless = isPaperless;
        }
    }
}
