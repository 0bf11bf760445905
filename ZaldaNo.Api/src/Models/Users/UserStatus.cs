/*
 * Six user account states, valued zero to five; Created is the default.
 */
namespace ZaldaNo.Api.Models.Users
{
    public enum UserStatus
    {
        Created,
        Active,
        Inactive,
        Recovery,
        LockedOut,
        PasswordExpired
    }
}
