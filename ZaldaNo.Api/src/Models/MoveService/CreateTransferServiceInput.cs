/*
 * Composes a stop input and a start input with extra customer information for one transfer
 * request.
 */
namespace ZaldaNo.Api.Models.MoveService
{
    public class CreateTransferServiceInput
    {
        public CreateStopServiceInput StopServiceInput { get; set; }
        public CreateStartServiceInput StartServiceInput { get; set; }
        public CustomerAdditionalInfo CustomerAdditionalInfo { get; set; }
    }
}
