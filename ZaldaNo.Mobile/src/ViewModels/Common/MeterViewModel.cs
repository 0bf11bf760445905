using System.Collections.Generic;
using Xamarin.Forms;
using ZaldaNo.Api.Models.Accounts;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// A meter as its usage chart shows it: the axis title and unit, the estimated and actual
    /// colours, one colour per reading, and the readings.
    /// </summary>
    public class MeterViewModel : BaseViewModel
    {
        public AccountMeter Model { get; }

        public string UsageDescription { get; }

        public string UsageUnit { get; }

        public Color EstimatedColor { get; }

        public Color ActualColor { get; }

        public IList<Color> Colors { get; }

        public IList<MeterReadingViewModel> Readings { get; }

        public MeterViewModel(AccountMeter model, string usageDescription, string usageUnit, Color estimatedColor, Color actualColor,
                              IList<Color> colors, IList<MeterReadingViewModel> readings)
        {
            Model = model;
            UsageDescription = usageDescription;
            UsageUnit = usageUnit;
            EstimatedColor = estimatedColor;
            ActualColor = actualColor;
            Colors = colors;
            Readings = readings;
        }
    }
}
