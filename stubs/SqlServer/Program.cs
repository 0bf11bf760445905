// Stand-in for SQL Server (see TdsServer.cs): serves 127.0.0.1 on the given port (default 14330)
// until Ctrl+C, printing each SQL text it runs.
using ZaldaNo.Stubs.SqlServer;

var port = args.Length > 0 ? int.Parse(args[0]) : 14330;
using var server = new TdsServer(port) { Trace = sql => Console.WriteLine($"sql: {sql}") };
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{server.Port}");
var stop = new TaskCompletionSource();
Console.CancelKeyPress += (_, e) => { e.Cancel = true; stop.TrySetResult(); };
await stop.Task;
