/*
 * Full start-service request: nested customer input, premise and rental details, an appointment
 * window, installations, mailing and service addresses, and a list of BPEM entries to ignore.
 */
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Common;
using System.Collections.Generic;

namespace ZaldaNo.Api.Models.MoveService
{
	public class CreateStartServiceInput
	{
		public string RequestId { get; set; }
		public CustomerInput CustomerInput { get; set; }
		public string PremiseId { get; set; }
		public bool IsRenting { get; set; }
		public RentDurationEnum RentDuration { get; set; }
		public bool NeedsLifeSupportEquipment { get; set; }
		public bool IsAppointmentRequired { get; set; }
		/// <summary>
		/// Appointment dates and times are separate strings, so this type enforces no format or
		/// ordering between start and end.
		/// </summary>
		public string AppointmentStartDate { get; set; }
		public string AppointmentStartTime { get; set; }
		public string AppointmentEndDate { get; set; }
		public string AppointmentEndTime { get; set; }
		public List<InstallationData> MoveInInstallations { get; set; }
		public Address MailingAddress { get; set; }
		public Address ServiceAddress { get; set; }
		public bool IsMailingAddressSameAsServiceAddress { get; set; }
		public List<string> BPEMIgnoreList { get; set; }
	}
}
