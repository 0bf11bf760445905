/*
 * Carries one required paperless flag, set only through the constructor because the property has
 * no setter.
 */
using System.ComponentModel.DataAnnotations;

namespace ZaldaNo.Api.Models.Accounts.Paperless
{
    public class UpdatePaperlessInput
    {
        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        [Required]
        public bool IsPaperless { get; }

        public UpdatePaperlessInput(bool isPaperless)
        {
            IsPaperless = isPaperless;
        }
    }
}
