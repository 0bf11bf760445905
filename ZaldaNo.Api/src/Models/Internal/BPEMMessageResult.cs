/*
 * Pairs a case category string with a message string, both settable.
 */
namespace ZaldaNo.Api.Models.Internal
{
	public class BPEMMessageResult
	{
		public string CaseCategory { get; set; }
		public string Message { get; set; }
	}
}
