/*
 * Immutable description of one installation: its ID, service type, meter number and rate, and
 * flags for opt-out, meter type, access issues and disconnection.
 */
using Newtonsoft.Json;

namespace ZaldaNo.Common
{
    public class Installation
    {
        public string InstallationId { get; }
        public ServiceType ServiceType { get; }
        public bool ErtOptOut { get; }
        public string MeterNumber { get; }
        public bool IsMeterErt { get; }
        public bool IsAccessIssue { get; }
        public bool IsDisconnected { get; }
        public string MeterServiceRate { get; }

        /// <summary>
        /// Newtonsoft.Json deserializes through this constructor and matches JSON properties to
        /// parameter names, because the properties are get-only.
        /// </summary>
        [JsonConstructor]
        public Installation(string installationId, ServiceType serviceType, bool ertOptOut, string meterNumber, bool isMeterErt, bool isAccessIssue, bool isDisconnected, string meterServiceRate)
        {
            this.InstallationId = installationId;
            this.ServiceType = serviceType;
            this.ErtOptOut = ertOptOut;
            this.MeterNumber = meterNumber;
            this.IsMeterErt = isMeterErt;
            this.IsAccessIssue = isAccessIssue;
            this.IsDisconnected = isDisconnected;
            this.MeterServiceRate = meterServiceRate;
        }
    }
}
