/*
 * Records the progress of start, stop and transfer service requests in three tables,
 * StartServiceLog, StopServiceLog and TransferServiceLog, with one row per request keyed by
 * Request_Id. A Create method inserts the row, and the matching Update overloads later fill in
 * more columns by that same request id. An Update that runs before its Create, or with a different
 * id, therefore changes nothing and returns 0. Every method opens its own connection from the
 * stored connection string, binds values with AddWithValue, and logs then swallows any exception,
 * so callers learn of a failure only through a return value of 0.
 */
using Common.Logging;
using System;
using System.Data.SqlClient;
using System.Globalization;

namespace ZaldaNo.Common.Services.DbLogging
{
    public class MoveServiceDbLogging : IMoveServiceDbLogging
    {
        /// <summary>
        /// One logger is shared by all instances; every failure is written here at error level
        /// instead of being rethrown.
        /// </summary>
        private static readonly ILog Log = LogManager.GetLogger<MoveServiceDbLogging>();
        /// <summary>
        /// Used unchanged for each call; no connection is kept between calls, so this string is the
        /// instance's only state.
        /// </summary>
        private readonly string _connectionString;

        public MoveServiceDbLogging(string connectionString)
        {
            _connectionString = connectionString;
        }

        /// <summary>
        /// Inserts the first StartServiceLog row for requestId. canStartService is stored as the
        /// text "Yes" or "No", and a null reason becomes "N/A". Returns the insert's row count,
        /// normally 1, or 0 if the insert threw.
        /// </summary>
        public int CreateStartServiceDbLog(string requestId, DateTime date, string accountNumber, string premiseId, bool canStartService, string cantStartServiceReason)
        {
            int rowsAffected = 0;
            try
            {
                // Because each call uses a new connection, no transaction spans a Create and its
                // Updates, and each statement commits on its own.
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    // Values are passed as parameters rather than spliced into the SQL text, so
                    // quotes in a reason such as "can't" need no escaping.
                    string sql = "insert into StartServiceLog(Request_Id, Request_Date, Account_Number, Premise_Id, Can_Start_Service, Cant_Start_Service_Reason) values(@requestId, @requestDate, @accountNumber, @premiseId, @canStartService, @cantStartServiceReason)";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    // requestId, accountNumber and premiseId have no null fallback. A null value
                    // given to AddWithValue leaves the parameter unsupplied, SQL Server rejects
                    // the command, and the method logs the error and returns 0.
                    command.Parameters.AddWithValue("@requestId", requestId);
                    // date is bound as a DateTime parameter, so it reaches the server without
                    // string formatting and its Kind is not stored.
                    command.Parameters.AddWithValue("@requestDate", date);
                    command.Parameters.AddWithValue("@accountNumber", accountNumber);
                    command.Parameters.AddWithValue("@premiseId", premiseId);
                    // For example, true is stored as "Yes": the column receives text, not a bit
                    // value.
                    command.Parameters.AddWithValue("@canStartService", canStartService ? "Yes" : "No");
                    command.Parameters.AddWithValue("@cantStartServiceReason", cantStartServiceReason ?? "N/A");
                    // The count comes from the server; any exception before or during this call
                    // leaves rowsAffected at 0.
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // The exception is passed as the log entry's exception, and its Message fills the
                // {0} placeholder.
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to insert new record on the Start Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Stores the schedule slot response on an existing start row. Every row whose Request_Id
        /// matches is updated, so the result is 0 when no such row exists and greater than 1 if the
        /// id was inserted more than once.
        /// </summary>
        public int UpdateStartServiceDbLog(string requestId, string scheduleSlotsResponse)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    // This WHERE clause is the only link to the row written by
                    // CreateStartServiceDbLog; nothing checks that the row was created first.
                    string sql = "update StartServiceLog set Schedule_Slot_Response=@scheduleSlotsResponse where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    // There is no "N/A" fallback here, so a null response ends the same way as a
                    // null key: the error is logged and 0 is returned.
                    command.Parameters.AddWithValue("@scheduleSlotsResponse", scheduleSlotsResponse);
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Start Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// The three-string overload records the create-start input and its error. A null error is
        /// stored as "N/A", while a null input makes the command fail and return 0.
        /// </summary>
        public int UpdateStartServiceDbLog(string requestId, string createStartServiceInput, string createStartServiceError)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "update StartServiceLog set Create_Start_Service_Input=@createStartServiceInput, Create_Start_Service_Error=@createStartServiceError where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@createStartServiceInput", createStartServiceInput);
                    command.Parameters.AddWithValue("@createStartServiceError", createStartServiceError ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Start Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// The five-string overload records the move-in request and response, plus an exception
        /// type and message. Only the request has no fallback; each of the other three becomes
        /// "N/A" when null.
        /// </summary>
        public int UpdateStartServiceDbLog(string requestId, string sapxMoveInRequest, string sapxMoveInResponse, string sapExceptionType, string sapExceptionMessage)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    // All four columns are overwritten on each call, so a second call that passes
                    // nulls replaces earlier details with "N/A".
                    string sql = "update StartServiceLog set SAP_XMoveIn_Request=@sapxMoveInRequest, SAP_XMoveIn_Response=@sapxMoveInResponse, SAP_Exception_Type=@sapExceptionType, SAP_Exception_Message=@sapExceptionMessage where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@sapxMoveInRequest", sapxMoveInRequest);
                    command.Parameters.AddWithValue("@sapxMoveInResponse", sapxMoveInResponse ?? "N/A");
                    command.Parameters.AddWithValue("@sapExceptionType", sapExceptionType ?? "N/A");
                    command.Parameters.AddWithValue("@sapExceptionMessage", sapExceptionMessage ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Start Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Inserts the first StopServiceLog row, storing the same "Yes"/"No" flag text as the start
        /// insert but with no premise column.
        /// </summary>
        public int CreateStopServiceDbLog(string requestId, DateTime date, string accountNumber, bool canStopService, string cantStopServiceReason)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    // Request_Date takes date as given, with no conversion to UTC or to any other
                    // zone.
                    string sql = "insert into StopServiceLog(Request_Id, Request_Date, Account_Number, Can_Stop_Service, Cant_Stop_Service_Reason) values(@requestId, @requestDate, @accountNumber, @canStopService, @cantStopServiceReason)";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@requestDate", date);
                    command.Parameters.AddWithValue("@accountNumber", accountNumber);
                    command.Parameters.AddWithValue("@canStopService", canStopService ? "Yes" : "No");
                    // A null reason is stored as "N/A", as in the start and transfer rows.
                    command.Parameters.AddWithValue("@cantStopServiceReason", cantStopServiceReason ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                // As in every catch here, the error is logged and the method falls through to
                // return 0, so after a failed insert, later updates for this requestId match no
                // row.
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to insert new record on the Stop Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Follows the same contract as the start-side schedule overload, but against
        /// StopServiceLog: it updates the rows matching requestId and returns 0 if there are none
        /// or on any error.
        /// </summary>
        public int UpdateStopServiceDbLog(string requestId, string scheduleSlotsResponse)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    // Request_Id values in StartServiceLog are not consulted; each table is
                    // matched separately, so the same id in two tables is updated independently.
                    string sql = "update StopServiceLog set Schedule_Slot_Response=@scheduleSlotsResponse where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@scheduleSlotsResponse", scheduleSlotsResponse);
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Stop Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Records the create-stop input and error; as on the start side, only the error gets the
        /// "N/A" fallback.
        /// </summary>
        public int UpdateStopServiceDbLog(string requestId, string createStopServiceInput, string createStopServiceError)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "update StopServiceLog set Create_Stop_Service_Input=@createStopServiceInput, Create_Stop_Service_Error=@createStopServiceError where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@createStopServiceInput", createStopServiceInput);
                    command.Parameters.AddWithValue("@createStopServiceError", createStopServiceError ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Stop Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Writes the move-out request, response and exception details onto the stop row; the
        /// exception columns have the same names as the start table's.
        /// </summary>
        public int UpdateStopServiceDbLog(string requestId, string sapxMoveOutRequest, string sapxMoveOutResponse, string sapExceptionType, string sapExceptionMessage)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "update StopServiceLog set SAP_XMoveOut_Request=@sapxMoveOutRequest, SAP_XMoveOut_Response=@sapxMoveOutResponse, SAP_Exception_Type=@sapExceptionType, SAP_Exception_Message=@sapExceptionMessage where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@sapxMoveOutRequest", sapxMoveOutRequest);
                    command.Parameters.AddWithValue("@sapxMoveOutResponse", sapxMoveOutResponse ?? "N/A");
                    command.Parameters.AddWithValue("@sapExceptionType", sapExceptionType ?? "N/A");
                    command.Parameters.AddWithValue("@sapExceptionMessage", sapExceptionMessage ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Stop Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Opens a transfer row with only the stop-side facts: the current account and whether
        /// service there can stop. The start-side columns are filled later by the five-argument
        /// overload that takes a bool.
        /// </summary>
        public int CreateTransferServiceDbLog(string requestId, DateTime date, string currentAccountNumber, bool canStopService, string cantStopServiceReason)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "insert into TransferServiceLog(Request_Id, Request_Date, Current_Account_Number, Can_Stop_Service, Cant_Stop_Service_Reason) values(@requestId, @requestDate, @accountNumber, @canStopService, @cantStopServiceReason)";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@requestDate", date);
                    // The parameter named @accountNumber feeds the Current_Account_Number column;
                    // the update below reuses the same name for New_Account_Number.
                    command.Parameters.AddWithValue("@accountNumber", currentAccountNumber);
                    command.Parameters.AddWithValue("@canStopService", canStopService ? "Yes" : "No");
                    command.Parameters.AddWithValue("@cantStopServiceReason", cantStopServiceReason ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to insert new record on the Transfer Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Fills the start half of the transfer row: the new account, the new premise and the
        /// "Yes"/"No" start flag. Its bool parameter is what separates it from the five-string
        /// overload further down, so a call with five string arguments binds to that one instead.
        /// </summary>
        public int UpdateTransferServiceDbLog(string requestId, string newAccountNumber, string newPremiseId, bool canStartService, string cantStartServiceReason)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    // All four columns are written at once, overwriting any values that an earlier
                    // call of this overload stored.
                    string sql = "update TransferServiceLog set New_Account_Number=@accountNumber,New_Premise_Id=@premiseId,Can_Start_Service=@canStartService,Cant_Start_Service_Reason=@cantStartServiceReason where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@accountNumber", newAccountNumber);
                    command.Parameters.AddWithValue("@premiseId", newPremiseId);
                    command.Parameters.AddWithValue("@canStartService", canStartService ? "Yes" : "No");
                    command.Parameters.AddWithValue("@cantStartServiceReason", cantStartServiceReason ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Transfer Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Follows the same pattern as the other schedule overloads, on TransferServiceLog.
        /// </summary>
        public int UpdateTransferServiceDbLog(string requestId, string scheduleSlotsResponse)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "update TransferServiceLog set Schedule_Slot_Response=@scheduleSlotsResponse where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@scheduleSlotsResponse", scheduleSlotsResponse);
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Transfer Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Records the create-transfer input and error, with "N/A" substituted only for a null
        /// error.
        /// </summary>
        public int UpdateTransferServiceDbLog(string requestId, string createTransferServiceInput, string createTransferServiceError)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "update TransferServiceLog set Create_Transfer_Service_Input=@createTransferServiceInput,Create_Transfer_Service_Error=@createTransferServiceError where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@createTransferServiceInput", createTransferServiceInput);
                    command.Parameters.AddWithValue("@createTransferServiceError", createTransferServiceError ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Transfer Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }

        /// <summary>
        /// Writes the transfer request, response and exception details. This is the third overload
        /// with this name, and it is chosen when all five arguments are strings.
        /// </summary>
        public int UpdateTransferServiceDbLog(string requestId, string sapxTransferRequest, string sapxTransferResponse, string sapExceptionType, string sapExceptionMessage)
        {
            int rowsAffected = 0;
            try
            {
                using (SqlConnection connection = new SqlConnection(_connectionString))
                {
                    string sql = "update TransferServiceLog set SAP_XTransfer_Request=@sapxTransferRequest, SAP_XTransfer_Response=@sapxTransferResponse, SAP_Exception_Type=@sapExceptionType, SAP_Exception_Message=@sapExceptionMessage where Request_Id=@requestId";
                    connection.Open();
                    SqlCommand command = new SqlCommand(sql, connection);
                    command.Parameters.AddWithValue("@requestId", requestId);
                    command.Parameters.AddWithValue("@sapxTransferRequest", sapxTransferRequest);
                    command.Parameters.AddWithValue("@sapxTransferResponse", sapxTransferResponse ?? "N/A");
                    command.Parameters.AddWithValue("@sapExceptionType", sapExceptionType ?? "N/A");
                    command.Parameters.AddWithValue("@sapExceptionMessage", sapExceptionMessage ?? "N/A");
                    rowsAffected = command.ExecuteNonQuery();
                }
            }
            catch (Exception e)
            {
                Log.ErrorFormat(CultureInfo.InvariantCulture, "Unable to update the Transfer Service Log table. Reason: {0}", e, e.Message);
            }
            return rowsAffected;
        }
    }
}
