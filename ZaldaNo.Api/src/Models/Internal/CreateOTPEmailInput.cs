/*
 * Six settable strings, including a passcode, two distinct email fields (ToEmail and Email), phone
 * numbers and a language.
 */
namespace ZaldaNo.Api.Models.Internal
{
	public class CreateOTPEmailInput
	{
		public string ToEmail { get; set; }
		public string Email { get; set; }
		public string Passcode { get; set; }
		public string Telephone { get; set; }
		public string Mobile { get; set; }
		public string Language { get; set; }
	}
}
