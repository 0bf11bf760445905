/*
 * Declares database logging for three service-move flows: start, stop and transfer. Each flow has
 * one Create method that records the request id, date, account and whether the service can proceed
 * with a reason, and Update overloads keyed only by that request id. These add the scheduling slot
 * response, the create input and error, and an outgoing request, response and exception details.
 */
using System;

namespace ZaldaNo.Common.Services.DbLogging
{
    public interface IMoveServiceDbLogging
    {
        int CreateStartServiceDbLog(string requestId, DateTime date, string accountNumber, string premiseId, bool canStartService, string cantStartServiceReason);
        int UpdateStartServiceDbLog(string requestId, string scheduleSlotsResponse);
        int UpdateStartServiceDbLog(string requestId, string createStartServiceInput, string createStartServiceError);
        int UpdateStartServiceDbLog(string requestId, string sapxMoveInRequest, string sapxMoveInResponse, string sapExceptionType, string sapExceptionMessage);

        int CreateStopServiceDbLog(string requestId, DateTime date, string accountNumber, bool canStopService, string cantStopServiceReason);
        int UpdateStopServiceDbLog(string requestId, string scheduleSlotsResponse);
        int UpdateStopServiceDbLog(string requestId, string createStopServiceInput, string createStopServiceError);
        int UpdateStopServiceDbLog(string requestId, string sapxMoveOutRequest, string sapxMoveOutResponse, string sapExceptionType, string sapExceptionMessage);

        int CreateTransferServiceDbLog(string requestId, DateTime date, string currentAccountNumber, bool canStopService, string cantStopServiceReason);
        /// <summary>
        /// Only transfer has this step: it records the start side (new account, premise and start
        /// eligibility), while CreateTransferServiceDbLog holds the stop side.
        /// </summary>
        int UpdateTransferServiceDbLog(string requestId, string newAccountNumber, string newPremiseId, bool canStartService, string cantStartServiceReason);
        int UpdateTransferServiceDbLog(string requestId, string scheduleSlotsResponse);
        int UpdateTransferServiceDbLog(string requestId, string createTransferServiceInput, string createTransferServiceError);
        int UpdateTransferServiceDbLog(string requestId, string sapxTransferRequest, string sapxTransferResponse, string sapExceptionType, string sapExceptionMessage);
    }
}
