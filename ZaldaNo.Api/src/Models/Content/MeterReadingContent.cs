/*
 * Holds nine instruction links for reading meters: gas, then standard and TOU in digital and dial
 * forms, then four numbered demand steps. Each property is get-only and set once by the
 * constructor, so an instance never changes after it is built.
 */
using System;

namespace ZaldaNo.Api.Models.Content
{
    public class MeterReadingContent
    {
        public Uri GasMeterInstructionsUrl { get; }

        public Uri StandardDigitalInstructionsUrl { get; }

        public Uri StandardDialInstructionsUrl { get; }

        public Uri TOUDigitalInstructionsUrl { get; }

        public Uri TOUDialInstructionsUrl { get; }

        /// <summary>
        /// The demand steps are four separate properties, not a list, so adding a fifth step needs
        /// a new property, parameter and assignment.
        /// </summary>
        public Uri DemandStep1InstructionsUrl { get; }

        public Uri DemandStep2InstructionsUrl { get; }

        public Uri DemandStep3InstructionsUrl { get; }

        public Uri DemandStep4InstructionsUrl { get; }

        public MeterReadingContent(
            Uri gasMeterInstructionsUrl,
            Uri standardDigitalInstructionsUrl,
            Uri standardDialInstructionsUrl,
            Uri touDigitalInstructionsUrl,
            Uri touDialInstructionsUrl,
            Uri demandStep1InstructionsUrl,
            Uri demandStep2InstructionsUrl,
            Uri demandStep3InstructionsUrl,
            Uri demandStep4InstructionsUrl)
        {
            // Arguments are stored as given with no null or format check, so a missing link only
            // shows up where a caller reads it.
            GasMeterInstructionsUrl = gasMeterInstructionsUrl;
            StandardDigitalInstructionsUrl = standardDigitalInstructionsUrl;
            StandardDialInstructionsUrl = standardDialInstructionsUrl;
            TOUDigitalInstructionsUrl = touDigitalInstructionsUrl;
            TOUDialInstructionsUrl = touDialInstructionsUrl;
            DemandStep1InstructionsUrl = demandStep1InstructionsUrl;
            DemandStep2InstructionsUrl = demandStep2InstructionsUrl;
            DemandStep3InstructionsUrl = demandStep3InstructionsUrl;
            DemandStep4InstructionsUrl = demandStep4InstructionsUrl;
        }
    }
}
