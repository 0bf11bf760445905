/*
 * Immutable group of nine decimal demand and capacity figures: annual consumption, peak day,
 * levelized daily service, incremental delivery, upstream pipeline capacity, storage capacity and
 * space, peaking service and propane service. Each is stored as given without validation.
 */
namespace ZaldaNo.Common
{
    public class DemandDeterminants
    {
        public decimal NormalizedAnnualConsumptionQuantity { get; }
        public decimal PeakDay { get; }
        public decimal LevelizedDailyService { get; }
        public decimal IncrementalDelivery { get; }
        public decimal UpstreamPipelineCapacity { get; }
        public decimal StorageCapacity { get; }
        public decimal StorageSpace { get; }
        public decimal PeakingService { get; }
        public decimal PropaneService { get; }

        /// <summary>
        /// The nine parameters are all decimals in a fixed order, so a swapped argument compiles
        /// and is stored under the wrong property.
        /// </summary>
        public DemandDeterminants(decimal normalizedAnnualConsumptionQuantity, decimal peakDay, decimal levelizedDailyService, decimal incrementalDelivery, decimal upstreamPipelineCapacity, decimal storageCapacity, decimal storageSpace, decimal peakingService, decimal propaneService)
        {
            this.NormalizedAnnualConsumptionQuantity = normalizedAnnualConsumptionQuantity;
            this.PeakDay = peakDay;
            this.LevelizedDailyService = levelizedDailyService;
            this.IncrementalDelivery = incrementalDelivery;
            this.UpstreamPipelineCapacity = upstreamPipelineCapacity;
            this.StorageCapacity = storageCapacity;
            this.StorageSpace = storageSpace;
            this.PeakingService = peakingService;
            this.PropaneService = propaneService;
        }
    }
}
