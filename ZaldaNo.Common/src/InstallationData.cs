/*
 * Mutable record linking an installation ID to its division and premise IDs, with an opt-out flag.
 */
namespace ZaldaNo.Common
{
    public class InstallationData
    {
        public string InstallationId { get; set; }
        public string DivisionId { get; set; }
        public string PremiseId { get; set; }
        public bool ErtOptOut { get; set; }
    }
}
