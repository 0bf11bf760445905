/*
 * Exercises the move-request log from end to end. It first makes sure the database exists, using a
 * schema script embedded in the logging assembly, then writes a start, a stop and a transfer
 * request and updates each one several times. The three rows are then read back by request id, and
 * a plain mail and a mail with an attachment are sent. Each request's create call must come before
 * its updates, because all of them address the row by the same Guid. The summed row counts and
 * both mail results decide the exit code.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.IO;
using System.Net.Mail;
using System.Text;
using ZaldaNo.Common.Services.DbLogging;
using ZaldaNo.Common.Services.Mailing;
using ZaldaNo.Common.Utilities;

namespace ZaldaNo.Examples
{
    /// <summary>
    /// Creates the move-request logging database, logs a start, a stop and a transfer request
    /// through all their stages, prints the rows, and sends a plain mail and one with an
    /// attachment. The server and mail settings come from the config file.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// The schema script is looked up under this name in the assembly of MoveServiceDbLogging,
        /// so it must be embedded there.
        /// </summary>
        private const string SchemaResource = "ZaldaNo.Common.Services.DbLogging.MoveServiceDbLogSchema.sql";

        public static int Main()
        {
            // The indexer returns null for a missing "MoveServiceLog" entry, and reading
            // ConnectionString from null then throws NullReferenceException.
            var connectionString = ConfigurationManager.ConnectionStrings["MoveServiceLog"].ConnectionString;
            LocalDbInitializer.CreateIfDoesNotExist(connectionString, typeof(MoveServiceDbLogging).Assembly, SchemaResource);
            var log = new MoveServiceDbLogging(connectionString);
            var now = DateTime.Now;

            var startId = Guid.NewGuid().ToString();
            // Each call's return value is summed as a count of affected rows. The update overloads
            // differ only in argument count, and they are called in the order given.
            var written = log.CreateStartServiceDbLog(startId, now, "1111111115", "4000012345", true, null)
                + log.UpdateStartServiceDbLog(startId, "[{\"Date\":\"2025-07-01\"}]")
                + log.UpdateStartServiceDbLog(startId, "{\"StartDate\":\"2025-07-01\"}", null)
                + log.UpdateStartServiceDbLog(startId, "<XMoveIn/>", "<XMoveInResult/>", null, null);

            var stopId = Guid.NewGuid().ToString();
            written += log.CreateStopServiceDbLog(stopId, now, "2222222225", true, null)
                + log.UpdateStopServiceDbLog(stopId, "[{\"Date\":\"2025-07-02\"}]")
                + log.UpdateStopServiceDbLog(stopId, "{\"StopDate\":\"2025-07-02\"}", "Stop date is a holiday")
                + log.UpdateStopServiceDbLog(stopId, "<XMoveOut/>", null, "SapTimeoutException", "No answer in 30 s");

            var transferId = Guid.NewGuid().ToString();
            written += log.CreateTransferServiceDbLog(transferId, now, "3333333335", true, null)
                + log.UpdateTransferServiceDbLog(transferId, "4444444445", "4000067890", false, "Meter access issue")
                + log.UpdateTransferServiceDbLog(transferId, "[{\"Date\":\"2025-07-03\"}]")
                + log.UpdateTransferServiceDbLog(transferId, "{\"MoveInDate\":\"2025-07-03\"}", null)
                + log.UpdateTransferServiceDbLog(transferId, "<XTransfer/>", "<XTransferResult/>", null, null);
            // There are 4 start, 4 stop and 5 transfer calls, so when each returns 1 the total is
            // 13 and the line reads "13 of 13".
            Console.WriteLine("rows written or updated: " + written + " of 13");

            PrintRow(connectionString, "StartServiceLog", startId);
            PrintRow(connectionString, "StopServiceLog", stopId);
            PrintRow(connectionString, "TransferServiceLog", transferId);

            var mailing = new DefaultMailingService();
            var plainSent = mailing.SendMessage("noreply@zaldano.example", "ZaldaNo", "customer@zaldano.example",
                "Your stop request", "We received your request to stop service.", false);
            Console.WriteLine("plain mail sent: " + plainSent);
            bool attachmentSent;
            // The attachment's stream belongs to this using block and is disposed only after the
            // send call returns.
            using (var content = new MemoryStream(Encoding.UTF8.GetBytes("Request_Id," + stopId + "\n")))
            {
                attachmentSent = mailing.SendMessageWithAttachments("noreply@zaldano.example", "ZaldaNo", "customer@zaldano.example",
                    "Your move request", "<p>Your request is attached.</p>", true, new Attachment(content, "move-request.csv", "text/csv"));
            }
            Console.WriteLine("mail with attachment sent: " + attachmentSent);
            // Returns 0 only when all 13 rows were counted and both sends returned true, and 1
            // otherwise.
            return written == 13 && plainSent && attachmentSent ? 0 : 1;
        }

        private static void PrintRow(string connectionString, string table, string requestId)
        {
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                // The request id goes in as a parameter. The table name is concatenated and comes
                // only from the three literals in Main.
                var command = new SqlCommand("select * from " + table + " where Request_Id=@requestId", connection);
                command.Parameters.AddWithValue("@requestId", requestId);
                using (var reader = command.ExecuteReader())
                {
                    // One block is printed per matching row, with every column as name = value. If
                    // no row matches, nothing is printed.
                    while (reader.Read())
                    {
                        Console.WriteLine(table + ":");
                        for (var i = 0; i < reader.FieldCount; i++)
                        {
                            Console.WriteLine("  " + reader.GetName(i) + " = " + reader.GetValue(i));
                        }
                    }
                }
            }
        }
    }
}
