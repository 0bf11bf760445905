using System;
using ZaldaNo.Api.Models.Accounts;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// One reading of a meter; FromDate is the day after the previous reading, null for the first.
    /// </summary>
    public class MeterReadingViewModel : BaseViewModel
    {
        public AccountMeterReading Model { get; }

        public DateTime? FromDate { get; }

        public MeterReadingViewModel(AccountMeterReading model, DateTime? fromDate)
        {
            Model = model;
            FromDate = fromDate;
        }
    }
}
