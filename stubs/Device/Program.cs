// The device stand-in's console: starts the app and takes one command a line from standard
// input (tap <text>, type <hint> = <text>, pick <name> = <item>, toggle <name>, photo <file>, refresh,
// back, show, quit),
// printing the screen after each. The API address comes from --api <url> or ZALDANO_API_URL,
// else from the app's config.json; --platform iOS draws the screens' iOS layouts.
using ZaldaNo.Device;

var options = new PhoneOptions();
var api = args.SkipWhile(a => a != "--api").Skip(1).FirstOrDefault() ?? Environment.GetEnvironmentVariable("ZALDANO_API_URL");
if (!string.IsNullOrEmpty(api))
{
    options.ApiUrl = new Uri(api);
}
var version = args.SkipWhile(a => a != "--version").Skip(1).FirstOrDefault();
if (version != null)
{
    options.AppVersion = version;
}

var platform = args.SkipWhile(a => a != "--platform").Skip(1).FirstOrDefault();
if (platform != null)
{
    options.Platform = platform;
}

using var phone = new Phone(options);
phone.Start();
Console.WriteLine(phone.Screen());
string line;
while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
{
    if (line.Trim().Length == 0)
    {
        continue;
    }
    Console.WriteLine($"> {line.Trim()}");
    Console.WriteLine(phone.Run(line));
}
