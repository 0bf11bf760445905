/*
 * Four user creation results; Success is zero and so the default value.
 */
namespace ZaldaNo.Api.Models.Users
{
    public enum CreateUserStatus
    {
        Success,
        UserAlreadyExists,
        CommonPasswordError,
        UnknownError
    }
}
