/*
 * Drives MoveServiceDbLogging through SqlClient against a TdsServer on a local port. The server
 * keeps the database in the file named by AttachDBFilename, and the tests read rows back by
 * opening that file with Microsoft.Data.Sqlite. The last two tests copy the built net48 example
 * and rewrite its config to use this instance's TdsServer port, database file and an SMTP port.
 * They then run it with mono and check its console output and the mail captured by a netDumbster
 * server. Logged events go to one static adapter shared by every test in the class.
 */
using System.Data.SqlClient;
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using Common.Logging;
using Common.Logging.Simple;
using Microsoft.Data.Sqlite;
using MimeKit;
using netDumbster.smtp;
using Xunit;
using ZaldaNo.Common.Services.DbLogging;
using ZaldaNo.Common.Utilities;
using ZaldaNo.Stubs.SqlServer;

namespace ZaldaNo.Tests.ServerServices
{
    /// <summary>
    /// ZaldaNo.Common's logging database through System.Data.SqlClient and the SQL Server stand-in, and its
    /// mail through the example run under Mono (DefaultMailingService reads its SMTP settings
    /// from the host's config file, which only .NET Framework/Mono does).
    /// </summary>
    public class ServerServicesTests : IDisposable
    {
        /// <summary>
        /// An embedded script in the logging assembly that creates the log tables; a database
        /// created without it has no tables.
        /// </summary>
        private const string SchemaResource = "ZaldaNo.Common.Services.DbLogging.MoveServiceDbLogSchema.sql";
        /// <summary>
        /// Installed once as the Common.Logging adapter by the static constructor, so its events
        /// pile up across tests unless a test clears it first.
        /// </summary>
        private static readonly CapturingLoggerFactoryAdapter Logged = new CapturingLoggerFactoryAdapter();
        /// <summary>
        /// Each test instance gets its own TdsServer and port, disposed in Dispose.
        /// </summary>
        private readonly TdsServer _sqlServer = new TdsServer();
        /// <summary>
        /// A temp folder for each instance, holding the database file and the copied example.
        /// </summary>
        private readonly string _folder = Directory.CreateTempSubdirectory("zaldano-").FullName;

        static ServerServicesTests()
        {
            LogManager.Adapter = Logged;
        }

        public void Dispose()
        {
            _sqlServer.Dispose();
        }

        private string DbFile => Path.Combine(_folder, "MoveServiceLog.db");

        /// <summary>
        /// Reaches the TdsServer over loopback on its port. AttachDBFilename carries the database
        /// file path, and Encrypt is off so no TLS is negotiated.
        /// </summary>
        private string ConnectionString => new SqlConnectionStringBuilder
        {
            DataSource = $"127.0.0.1,{_sqlServer.Port}",
            InitialCatalog = "MoveServiceLog",
            AttachDBFilename = DbFile,
            UserID = "test",
            Password = "test",
            Encrypt = false,
            ConnectTimeout = 5,
        }.ToString();

        private Dictionary<string, string> ReadRow(string table, string requestId)
        {
            // ReadOnly with Pooling=False, so no pooled connection keeps the file open after this
            // one is disposed.
            using var connection = new SqliteConnection($"Data Source={DbFile};Mode=ReadOnly;Pooling=False");
            connection.Open();
            var command = connection.CreateCommand();
            // The table name goes straight into the SQL text because only values can be
            // parameters; every caller here passes a literal name.
            command.CommandText = $"select * from {table} where Request_Id=@id";
            command.Parameters.AddWithValue("@id", requestId);
            using var reader = command.ExecuteReader();
            Assert.True(reader.Read(), $"no {table} row for {requestId}");
            // Maps each column name to its value read as a string, keeping NULL as null; only the
            // first matching row is read.
            return Enumerable.Range(0, reader.FieldCount)
                .ToDictionary(reader.GetName, i => reader.IsDBNull(i) ? null : reader.GetString(i));
        }

        [Fact]
        public void LoggingDatabaseKeepsEachRequestThroughItsStages()
        {
            // Creates the database file and runs the schema script in it.
            LocalDbInitializer.CreateIfDoesNotExist(ConnectionString, typeof(MoveServiceDbLogging).Assembly, SchemaResource);
            Assert.True(File.Exists(DbFile));
            var log = new MoveServiceDbLogging(ConnectionString);
            var date = new DateTime(2025, 6, 30, 14, 15, 16);

            // Each create or update call returns the number of rows it affected, so 1 means the
            // row for that Request_Id was written.
            Assert.Equal(1, log.CreateStartServiceDbLog("start-1", date, "1111111115", "4000012345", false, "Premise is vacant"));
            Assert.Equal(1, log.UpdateStartServiceDbLog("start-1", "slots-1"));
            Assert.Equal(1, log.UpdateStartServiceDbLog("start-1", "input-1", null));
            Assert.Equal(1, log.UpdateStartServiceDbLog("start-1", "movein-request", null, null, null));

            Assert.Equal(1, log.CreateStopServiceDbLog("stop-1", date, "2222222225", true, null));
            Assert.Equal(1, log.UpdateStopServiceDbLog("stop-1", "slots-2"));
            Assert.Equal(1, log.UpdateStopServiceDbLog("stop-1", "input-2", "stop date is a holiday"));
            Assert.Equal(1, log.UpdateStopServiceDbLog("stop-1", "moveout-request", "moveout-response", "SapTimeout", "no answer"));

            Assert.Equal(1, log.CreateTransferServiceDbLog("transfer-1", date, "3333333335", true, null));
            // This overload fills the transfer row's new account, new premise and start columns;
            // false with a reason reads back as No with that reason.
            Assert.Equal(1, log.UpdateTransferServiceDbLog("transfer-1", "4444444445", "4000067890", false, "Meter access issue"));
            Assert.Equal(1, log.UpdateTransferServiceDbLog("transfer-1", "slots-3"));
            Assert.Equal(1, log.UpdateTransferServiceDbLog("transfer-1", "input-3", null));
            Assert.Equal(1, log.UpdateTransferServiceDbLog("transfer-1", "transfer-request", "transfer-response", null, null));

            // Flags read back as Yes or No, every null argument as N/A, and the date as text to
            // the second.
            Assert.Equal(new Dictionary<string, string>
            {
                ["Request_Id"] = "start-1", ["Request_Date"] = "2025-06-30 14:15:16", ["Account_Number"] = "1111111115",
                ["Premise_Id"] = "4000012345", ["Can_Start_Service"] = "No", ["Cant_Start_Service_Reason"] = "Premise is vacant",
                ["Schedule_Slot_Response"] = "slots-1", ["Create_Start_Service_Input"] = "input-1", ["Create_Start_Service_Error"] = "N/A",
                ["SAP_XMoveIn_Request"] = "movein-request", ["SAP_XMoveIn_Response"] = "N/A", ["SAP_Exception_Type"] = "N/A",
                ["SAP_Exception_Message"] = "N/A",
            }, ReadRow("StartServiceLog", "start-1"));
            Assert.Equal(new Dictionary<string, string>
            {
                ["Request_Id"] = "stop-1", ["Request_Date"] = "2025-06-30 14:15:16", ["Account_Number"] = "2222222225",
                ["Can_Stop_Service"] = "Yes", ["Cant_Stop_Service_Reason"] = "N/A", ["Schedule_Slot_Response"] = "slots-2",
                ["Create_Stop_Service_Input"] = "input-2", ["Create_Stop_Service_Error"] = "stop date is a holiday",
                ["SAP_XMoveOut_Request"] = "moveout-request", ["SAP_XMoveOut_Response"] = "moveout-response",
                ["SAP_Exception_Type"] = "SapTimeout", ["SAP_Exception_Message"] = "no answer",
            }, ReadRow("StopServiceLog", "stop-1"));
            Assert.Equal(new Dictionary<string, string>
            {
                ["Request_Id"] = "transfer-1", ["Request_Date"] = "2025-06-30 14:15:16", ["Current_Account_Number"] = "3333333335",
                ["Can_Stop_Service"] = "Yes", ["Cant_Stop_Service_Reason"] = "N/A", ["New_Account_Number"] = "4444444445",
                ["New_Premise_Id"] = "4000067890", ["Can_Start_Service"] = "No", ["Cant_Start_Service_Reason"] = "Meter access issue",
                ["Schedule_Slot_Response"] = "slots-3", ["Create_Transfer_Service_Input"] = "input-3",
                ["Create_Transfer_Service_Error"] = "N/A", ["SAP_XTransfer_Request"] = "transfer-request",
                ["SAP_XTransfer_Response"] = "transfer-response", ["SAP_Exception_Type"] = "N/A", ["SAP_Exception_Message"] = "N/A",
            }, ReadRow("TransferServiceLog", "transfer-1"));
        }

        [Fact]
        public void FailedCommandIsLoggedAndCountsNoRow()
        {
            // A database created without the schema script has no StartServiceLog table.
            LocalDbInitializer.CreateIfDoesNotExist(ConnectionString);
            // Logged is static, so it is cleared here so that Assert.Single sees only this call's
            // event.
            Logged.Clear();

            var rows = new MoveServiceDbLogging(ConnectionString).CreateStartServiceDbLog("start-2", DateTime.Now, "1111111115", "4000012345", true, null);

            // The failed insert neither throws nor counts a row; it returns 0 and writes one Error
            // event instead.
            Assert.Equal(0, rows);
            var logged = Assert.Single(Logged.LoggerEvents);
            Assert.Equal(LogLevel.Error, logged.Level);
            Assert.Contains("Unable to insert new record on the Start Service Log table", logged.RenderedMessage);
            // The logged message carries SQLite's own wording for the missing table.
            Assert.Contains("no such table: StartServiceLog", logged.RenderedMessage);
        }

        /// <summary>
        /// Binding port 0 lets the OS pick a free port; the listener is stopped before returning so
        /// the caller can bind that port itself.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>Runs the net48 example under Mono with its config pointed at this test's stand-ins.</summary>
        private (int ExitCode, string Output) RunExample(int smtpPort)
        {
            // BaseDirectory sits in a folder named after the build configuration, and the
            // example's build is looked up under that same name.
            var configuration = new DirectoryInfo(AppContext.BaseDirectory).Parent!.Name;
            var root = AppContext.BaseDirectory;
            while (!File.Exists(Path.Combine(root, "ZaldaNo.sln"))) root = Path.GetDirectoryName(root.TrimEnd('/'))!;
            // root is the folder holding ZaldaNo.sln, found by walking up from the output folder;
            // the example's net48 build must already exist under it.
            var built = Path.Combine(root, "examples", "MoveServiceLogExample", "bin", configuration, "net48");
            var copy = Directory.CreateDirectory(Path.Combine(_folder, "example")).FullName;
            // Only top-level files are copied, so the config can be rewritten without touching the
            // build output.
            foreach (var file in Directory.GetFiles(built)) File.Copy(file, Path.Combine(copy, Path.GetFileName(file)));
            var config = Path.Combine(copy, "MoveServiceLogExample.exe.config");
            // Each Replace swaps a literal value in the shipped config; if a literal is absent,
            // that setting keeps its default and the example uses that host instead.
            File.WriteAllText(config, File.ReadAllText(config)
                .Replace("127.0.0.1,14330", $"127.0.0.1,{_sqlServer.Port}")
                .Replace("/tmp/MoveServiceLog.db", DbFile)
                .Replace("port=\"2525\"", $"port=\"{smtpPort}\""));

            using var mono = Process.Start(new ProcessStartInfo("mono", Path.Combine(copy, "MoveServiceLogExample.exe"))
            {
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            })!;
            // Both pipes are drained at once before waiting, so the child cannot stall on a full
            // stderr while stdout is being read, or the other way round.
            var error = mono.StandardError.ReadToEndAsync();
            var output = mono.StandardOutput.ReadToEndAsync();
            Assert.True(mono.WaitForExit(60_000), "the example did not finish in 60 s");
            // Output and error are joined so that assertions and failure messages see both.
            return (mono.ExitCode, output.Result + error.Result);
        }

        [Fact]
        public void ExampleUnderMonoLogsAndMailsThroughItsConfiguredHosts()
        {
            // netDumbster listens on a free loopback port and keeps every message it receives in
            // ReceivedEmail.
            using var smtp = netDumbster.smtp.Configuration.Configure().WithAddress(IPAddress.Loopback).WithPort(FreePort()).Build();

            var (exitCode, output) = RunExample(smtp.Configuration.Port);

            Assert.True(exitCode == 0, output);
            Assert.Contains("Cant_Stop_Service_Reason = N/A", output);
            // Each raw captured message is parsed with MimeKit to reach its subject, bodies and
            // attachments.
            var mails = smtp.ReceivedEmail.Select(m => MimeMessage.Load(new MemoryStream(System.Text.Encoding.UTF8.GetBytes(m.Data)))).ToList();
            Assert.Equal(2, mails.Count);
            var plain = Assert.Single(mails, m => m.Subject == "Your stop request");
            Assert.Equal("We received your request to stop service.", plain.TextBody.Trim());
            Assert.Empty(plain.Attachments);
            var withAttachment = Assert.Single(mails, m => m.Subject == "Your move request");
            Assert.Equal("<p>Your request is attached.</p>", withAttachment.HtmlBody.Trim());
            var attachment = (MimePart)Assert.Single(withAttachment.Attachments);
            Assert.Equal("move-request.csv", attachment.FileName);
            using var content = new MemoryStream();
            attachment.Content.DecodeTo(content);
            // Only the start of the CSV header line is checked.
            Assert.StartsWith("Request_Id,", System.Text.Encoding.UTF8.GetString(content.ToArray()));
        }

        [Fact]
        public void MailToAnUnreachableSmtpHostIsNotSent()
        {
            // Nothing listens on a port just freed, so both sends fail while the database writes
            // still go to the TdsServer.
            var (exitCode, output) = RunExample(FreePort());

            // The example exits with 1 here; its output reports both mails unsent while all 13
            // writes succeed.
            Assert.Equal(1, exitCode);
            Assert.Contains("plain mail sent: False", output);
            Assert.Contains("mail with attachment sent: False", output);
            Assert.Contains("rows written or updated: 13 of 13", output);
            // Each failed send logs its stack trace starting at SmtpClient.Send, one per mail, so
            // exactly two matches are expected.
            Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, @"Unable to send email with the following stack trace: +at System\.Net\.Mail\.SmtpClient\.Send").Count);
        }
    }
}
