/*
 * Unlike the other email results, this one carries a success flag, which is false by default.
 */
namespace ZaldaNo.Api.Models.Internal
{
    public class CreateStreetLightOutageEmailResult
    {
        public bool IsSuccess { get; set; }
    }
}
