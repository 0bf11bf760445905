/*
 * Carries no data, and its only member is an empty constructor.
 */
namespace ZaldaNo.Api.Models.Auth
{
    public class RegisterUserResult
    {
        public RegisterUserResult()
        {
        }
    }
}
