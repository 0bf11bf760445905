using System;
using ZaldaNo.Api.Models.Accounts;

namespace ZaldaNo.Mobile.ViewModels.Common
{
    /// <summary>
    /// One reading of a meter, with the day its period began (null for the first reading).
    /// </summary>
    public class MeterReadingViewModel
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
