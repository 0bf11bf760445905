/*
 * Mutable pairing of a CreateUserStatus with the User it concerns.
 */
namespace ZaldaNo.Api.Models.Users
{
    public class CreateUserResult
    {
        public CreateUserStatus Status { get; set; }
        public User User { get; set; }
    }

}
