/*
 * Posts one transfer-service request, with its input as the body, straight to the
 * "transferService" route through an empty relative path.
 */
using ZaldaNo.Api.Models.MoveService;
using System.Threading.Tasks;

namespace ZaldaNo.Api.Internal
{
    internal class TransferServiceClient : BaseClient, ITransferServiceClient
    {
        private const string Path = "transferService";

        public TransferServiceClient(ZaldaNoClient parent) : base(parent, Path) { }

        public Task<CreateTransferServiceResult> TransferServiceAsync(CreateTransferServiceInput input)
        {
            return PostAs<CreateTransferServiceInput, CreateTransferServiceResult>("", input);
        }
    }
}
