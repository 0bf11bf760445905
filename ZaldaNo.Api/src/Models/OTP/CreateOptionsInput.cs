/*
 * Carries a single token string as the input model for OTP calls.
 */
namespace ZaldaNo.Api.Models.OTP
{
	public class CreateOptionsInput
	{
		public string Token { get; set; }

		public CreateOptionsInput(string token)
		{
			Token = token;
		}
	}
}
