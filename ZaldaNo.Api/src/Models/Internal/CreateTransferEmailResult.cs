/*
 * Empty result type with no properties, so it carries no data.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class CreateTransferEmailResult
    {
    }
}
