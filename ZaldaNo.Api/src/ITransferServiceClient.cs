/*
 * Contract with one member, which submits a service transfer request and returns its result.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.MoveService;

namespace ZaldaNo.Api
{
    public interface ITransferServiceClient
    {
        Task<CreateTransferServiceResult> TransferServiceAsync(CreateTransferServiceInput input);
    }
}
