/*
 * Result type with no members, so an instance carries no data.
 */
namespace ZaldaNo.Api.Models.Users
{
    public class UpdateEmailResult
    {
    }
}
