// The client library (ZaldaNo.Api) against the API stand-in: the calls no screen of the app makes, each once,
// with one line of what came back. Signed in as Ana (data.json) where the call needs it. The argument
// is the stand-in's address (default http://127.0.0.1:5080); when a line ends "enter the code:", type
// the code the stand-in printed. One call is refused on purpose (a wrong code) and prints the error.
using ZaldaNo.Api;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.BudgetBilling;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.Accounts.Paperless;
using ZaldaNo.Api.Models.Auth;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.Internal;
using ZaldaNo.Api.Models.MoveService;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Common;

// Appends "; enter the code:" to the prompt and reads one line from standard input, trimmed. At
// the end of input ReadLine returns null, so the result is null, and callers pass it unchecked
// into the verify calls.
static string AskCode(string line)
{
    Console.WriteLine(line + "; enter the code:");
    return Console.ReadLine()?.Trim();
}

// Summarizes schedules as the day count, the first day's date and that day's slots as start-end
// pairs separated by spaces. For example, two days whose first has slots 8-12 and 12-16 give "2
// days from <date>, first day 8-12 12-16". First() throws InvalidOperationException on an empty
// sequence, and days is enumerated three times, so it should be a list.
static string Slots(IEnumerable<Schedule> days) =>
    $"{days.Count()} days from {days.First().Date}, first day {string.Join(" ", days.First().AvailableTimeSlots.Select(t => $"{t.StartTime}-{t.EndTime}"))}";

// The first command-line argument, if there is one, is the base address; otherwise the loopback
// default is used. A malformed argument throws UriFormatException here.
var url = new Uri(args.Length > 0 ? args[0] : "http://127.0.0.1:5080");
// Both public clients use the same base address, but only client calls CreateTokenAsync below.
// Every guest call therefore goes out without a sign-in.
using var client = new ZaldaNoClient(url);   // signed in as Ana below
using var guest = new ZaldaNoClient(url);    // no sign-in
using var www = new ZaldaNoInternalClient(new Uri(url, "/"));

// The signed-in user's account list is read by index just below. The user needs at least two
// accounts, or the indexing throws.
var me = (await client.Auth.CreateTokenAsync(new CreateTokenInput("ana.rivera@example.com", "Sunny-Day-1"))).User;
Console.WriteLine($"sign in: {me.Email}, customer {me.CustomerNumber}, accounts {string.Join(" ", me.AccountNumbers.Select(a => a.Number))}");
// home is updated, put on budget billing and later stopped; beacon is the account the transfer
// moves out of.
AccountNumber home = me.AccountNumbers[0], beacon = me.AccountNumbers[1];

// Accounts
var mailing = new Address("9", "Albany", "NY", "12201");
// This call takes the AccountNumber object, while the emergency contact and co-tenant calls take
// its Number string. Its result is not read, so "accepted" only means the call did not throw.
await client.Accounts.UpdateAccountAsync(home, new UpdateAccountInput(mailing, "5185550199", "5185550198", DefaultPhoneEnum.Mobile));
Console.WriteLine($"update account {home.Number}: accepted");
var rosa = new AccountOtherContact { FirstName = "Rosa", LastName = "Diaz", Phone = "5185550111" };
// The awaited result is printed through its ToString.
Console.WriteLine($"emergency contact of {home.Number}: {await client.Accounts.UpdateAccountEmergencyContactAsync(home.Number, rosa)}");
var luis = new AccountOtherContact { FirstName = "Luis", LastName = "Rivera", Phone = "5185550112" };
Console.WriteLine($"co-tenant of {home.Number}: {await client.Accounts.UpdateAccountCoTenantAsync(home.Number, luis)}");
Console.WriteLine($"paperless {home.Number}: {(await client.Accounts.UpdatePaperlessAsync(home, new UpdatePaperlessInput(true))).IsPaperless}");
// The proposal's Plan is kept and sent back unchanged to accept it, so the amount printed as
// accepted is the proposed one.
var plan = (await client.Accounts.GetBudgetBillingProposalAsync(home)).Plan;
Console.WriteLine($"budget billing proposal {home.Number}: {plan.MonthlyAmount:0.00} a month from {plan.EffectiveDate:yyyy-MM-dd}, adjusted in {plan.AdjustmentMonth}");
await client.Accounts.AcceptBudgetBillingProposalAsync(home, new CreateBudgetBillingProposalInput(plan));
Console.WriteLine($"accept budget billing proposal {home.Number}: accepted, {plan.MonthlyAmount:0.00} a month");
// Each relationship prints as type, first name, last name and phone, and the entries are joined by
// commas.
var contacts = await client.Accounts.GetAccountRelationShipsAsync(home.Number);
Console.WriteLine($"account relationships {home.Number}: {string.Join(", ", contacts.Select(c => $"{c.RelationshipType} {c.FirstName} {c.LastName} {c.Phone}"))}");

// Auth: a new user registers by a code sent to her address, then changes her password by a code.
const string cara = "cara.diaz@example.com";
// The request token returned here ties the typed code to this registration. Both verify calls
// below reuse it.
var register = await guest.Auth.SendOTPToRegisterUserAsync(new RegisterUserInput(cara, "Pass-word-9", "en"));
var code = AskCode($"register user {cara}: code sent, request {register.RequestToken}");
try
{
    // The deliberate failure sends a code that always differs from the one typed: "000001" if the
    // user typed "000000", otherwise "000000". The real verify afterwards reuses the same request
    // token.
    await guest.Auth.VerifyOTPAndRegisterUserAsync(new CreateAuthorizationInput(register.RequestToken, code == "000000" ? "000001" : "000000"));
}
catch (BadResponseException e)
{
    // e.Result may be null, so its fields are read through ?. TrimEnd binds only to the second
    // interpolated string and removes the trailing space left when Data is null or empty.
    Console.WriteLine($"verify registration with a wrong code: refused, {(int)e.StatusCode} {e.StatusCode}, "
        + $"reason {e.Result?.Reason} ({e.Result?.KnownReason}) {e.Result?.Data}".TrimEnd());
}
// The new user's id and e-mail are reused later by the internal client's e-mail calls.
var created = await guest.Auth.VerifyOTPAndRegisterUserAsync(new CreateAuthorizationInput(register.RequestToken, code));
Console.WriteLine($"verify registration: {created.Status}, user {created.User.UserId} {created.User.Email}");
// The code variable is reassigned here, and again for the account code. The one-time-code e-mail
// near the end therefore sends the last code typed.
var change = await guest.Auth.SendOTPToUpdatePassword(cara);
code = AskCode($"password change of {cara}: code sent, request {change.RequestToken}");
// Language is set by an initializer, not by a constructor argument.
await guest.Auth.CreatePasswordChangedEmailAsync(new CreatePasswordChangeInput(change.RequestToken, code, "Pass-word-10") { Language = "en" });
Console.WriteLine($"password changed e-mail for {cara}: sent");

// One-time codes for an account: Ana proves she may add Ben's account (its search token, data.json).
const string bensToken = "a-c41b77";
// The options are fetched by the account's search token, and the first option is used. An empty
// options list throws at the indexing below.
var options = (await client.OTP.GetAccountOtpOptionsAsync(bensToken)).Options;
Console.WriteLine($"account code options {bensToken}: {string.Join(", ", options.Select(o => $"{o.Id} ({o.Text})"))}");
var request = await client.OTP.GetAccountOtpCodeAsync(bensToken, options[0].Id);
code = AskCode($"account code by {options[0].Id}: code sent, request {request.RequestToken}");
// The proof carries the account number, the customer number and an access token. The token
// authorizes the relationship set just below.
var proof = await client.OTP.AccountAuthorizationAsync(request.RequestToken, code);
Console.WriteLine($"account authorization: account {proof.AccountNumber.Number} of customer {proof.CustomerNumber.Number}, access token {proof.AccessToken}");

// Customers
await client.Customers.SetAccountRelationshipAsync(me.CustomerNumber, proof.AccountNumber,
    new SetAccountRelationshipInput { RelationshipType = RelationshipTypeEnum.CoResponsible, AccessToken = proof.AccessToken });
// The customer is read while the added account is linked, so its Accounts list includes that
// account with its relationship type and amount due.
Console.WriteLine($"set account relationship {me.CustomerNumber} {proof.AccountNumber.Number}: accepted");
var customer = await client.Customers.GetCustomerAsync(me.CustomerNumber);
Console.WriteLine($"customer {customer.Number}: {customer.FirstName} {customer.LastName}, {customer.CommunicationEmail}, user {customer.UserEmail}, accounts "
    + string.Join(", ", customer.Accounts.Select(a => $"{a.Number.Number} {a.RelationshipType} {a.AmountDue:0.00}")));
// Removes the link set above. The customer object read before still lists the account, and its
// name and communication e-mail are used by the www calls below.
await client.Customers.RemoveAccountRelationshipAsync(me.CustomerNumber, proof.AccountNumber);
Console.WriteLine($"remove account relationship {me.CustomerNumber} {proof.AccountNumber.Number}: accepted");

// Outages: a guest reports by the account's search token (account 2345678901, data.json).
await guest.Outages.ReportOutageUnAuthAsync(new CreateOutageInput(null, true, new PhoneNumber("5185550177")), "a-9e07d3");
Console.WriteLine("report outage without sign-in a-9e07d3: accepted");

// Premises
var kingston = (await guest.PremisesClient.SearchServiceAddressAsync("88 Hudson", "12401")).ServiceAddresses.Single();
// The search above uses Single, which throws unless exactly one address matches. That premise is
// reused for installations, start slots, the transfer and the transfer e-mail.
Console.WriteLine($"service address search: premise {kingston.PremiseId}, {kingston.Address.Line1}, {kingston.Address.Line3}, {kingston.PremiseTypeName}");
var installations = (await guest.PremisesClient.GetInstallationsAsync(kingston.PremiseId)).Installations;
Console.WriteLine($"installations {kingston.PremiseId}: "
    + string.Join(", ", installations.Select(i => $"{i.InstallationId} {i.ServiceType} meter {i.MeterNumber}{(i.IsDisconnected ? " disconnected" : "")}")));

// Start, stop and transfer service: Ana moves from Beacon to Kingston and gives up Albany (premise
// 4000000001, data.json), where Cara starts service.
var startSlots = await guest.StartServiceClient.GetScheduleSlotsAsync(
    new StartDateAppointmentInput { ServiceAddress = kingston, MoveInStartDateDelay = 2, IsTransferService = true });
// The start slots are requested as a transfer, with a move-in delay of 2. Slots throws if no
// schedule comes back.
Console.WriteLine($"start service slots {kingston.PremiseId}: appointment {startSlots.IsAppointmentRequired}, {Slots(startSlots.Schedules)}");
// The stop slots are asked for beacon by its AccountNumber object, while the stop and transfer
// inputs below take the Number string.
var stopSlots = await guest.StopService.GetScheduleSlotsAsync(new StopDateAppointmentInput { AccountNumber = beacon, MoveOutStopDateDelay = 1 });
Console.WriteLine($"stop service slots {beacon.Number} ({stopSlots.ServiceAddress.Line1}, {stopSlots.ServiceAddress.City}): "
    + $"appointment {stopSlots.IsAppointmentRequired}, {Slots(stopSlots.Schedules)}");
// The transfer uses the first start day with its first slot and the first stop day. Each First()
// throws on an empty list.
var moveIn = startSlots.Schedules.First();
var slot = moveIn.AvailableTimeSlots.First();
// The date is kept as a string. It goes into the inputs as is and is only parsed with
// DateTime.Parse for the confirmation e-mails.
var moveOut = stopSlots.Schedules.First().Date;
// One request stops beacon and starts service at the searched premise for the signed-in customer.
// It is sent through the guest client with an empty CustomerAdditionalInfo.
var transfer = await guest.TransferServiceClient.TransferServiceAsync(new CreateTransferServiceInput
{
    StopServiceInput = new CreateStopServiceInput { AccountNumber = beacon.Number, MoveOutDate = moveOut },
    StartServiceInput = new CreateStartServiceInput
    {
        PremiseId = kingston.PremiseId, CustomerInput = new CustomerInput { CustomerNumber = me.CustomerNumber.Number },
        AppointmentStartDate = moveIn.Date, AppointmentStartTime = slot.StartTime, AppointmentEndTime = slot.EndTime,
    },
    CustomerAdditionalInfo = new CustomerAdditionalInfo(),
});
// The answer's move-in and move-out numbers, document ids and customer number feed the transfer
// confirmation e-mail.
Console.WriteLine($"transfer service: success {transfer.IsSuccess}, out of {transfer.MoveOutAccountNumber} ({transfer.MoveOutAddress}) {transfer.MoveOutDocId}, "
    + $"into {transfer.MoveInAccountNumber} {transfer.MoveInDocId} at {transfer.SelectedTimeSlot}, customer {transfer.CustomerNumber}, "
    + $"deposit {transfer.SecurityDepositAmount:0.00}");
// The home account reuses beacon's move-out date rather than asking for its own stop slots.
var stop = await guest.StopService.StopServiceAsync(new CreateStopServiceInput { AccountNumber = home.Number, MoveOutDate = moveOut });
Console.WriteLine($"stop service {home.Number}: success {stop.IsSuccess}, {stop.MoveOutDocId}, customer {stop.CustomerNumber}");
// Starts service for a new customer at a fixed premise on the transfer's move-in day, with no time
// slot. The customer's e-mail is the address registered above.
var start = await guest.StartServiceClient.StartServiceAsync(new CreateStartServiceInput
{
    PremiseId = "4000000001", IsRenting = true, RentDuration = RentDurationEnum.LessThanYear, AppointmentStartDate = moveIn.Date,
    CustomerInput = new CustomerInput { IsNewCustomer = true, FirstName = "Cara", LastName = "Diaz", Email = cara },
});
// ServiceDate is a string. The move-in e-mail parses it, so an unparseable value throws
// FormatException there.
Console.WriteLine($"start service ({start.ServiceAddress.Line1}, {start.ServiceAddress.City}): success {start.IsSuccess}, {start.MoveInDocId}, "
    + $"customer {start.CustomerNumber}, account {start.AccountNumber}, from {start.ServiceDate}, deposit {start.SecurityDepositAmount:0.00}");

// Visitor group
Console.WriteLine($"callback available: {await guest.VisitorGroup.GetCallBackAvailabilityAsync()}");
// The same two availability questions are asked again through the www client at the end.
Console.WriteLine($"live chat available: {await guest.VisitorGroup.GetLiveChatAvailabilityAsync()}");

// "www" (ZaldaNoInternalClient), with what came back above
await www.CreateOTPEmailAsync(new CreateOTPEmailInput { ToEmail = customer.CommunicationEmail, Passcode = code, Language = "en" });
// The e-mail above sends the last code typed to the customer's communication address from the
// record read before the link was removed.
Console.WriteLine($"www one-time code e-mail to {customer.CommunicationEmail}: sent");
// The change-e-mail messages use the id and address returned when the new user was registered.
await www.CreateChangeEmailEmailAsync(new CreateChangeEmailEmailInput { UserId = created.User.UserId, Email = "cara@example.org" });
Console.WriteLine($"www change e-mail e-mail for {created.User.UserId} to cara@example.org: sent");
await www.CreateEmailChangedEmailAsync(new CreateEmailChangedEmailInput { OldEmail = created.User.Email, NewEmail = "cara@example.org" });
Console.WriteLine($"www e-mail changed e-mail to {created.User.Email}: sent");
await www.CreatePasswordChangedEmailAsync(new CreatePasswordChangedEmailInput { Email = created.User.Email, Language = "en" });
Console.WriteLine($"www password changed e-mail to {created.User.Email}: sent");
// Ana's payment of 2024-05-20 (data.json)
await www.CreatePaymentConfirmationEmailAsync(
    new CreatePaymentConfirmationEmailInput { Email = me.Email, Confirmation = "K-55120", Amount = 120m, Date = new DateTime(2024, 5, 20) });
// The payment amount is a decimal literal and the date a fixed DateTime; neither comes from a call
// above.
Console.WriteLine($"www payment confirmation e-mail to {me.Email}: sent");
// Built from the start-service answer. StartDate parses ServiceDate with the current culture
// before anything is sent.
await www.SendMoveInConfirmationEmailAsync(new CreateMoveInEmailInput
{
    Email = cara, CustomerName = "Cara Diaz", CustomerNumber = start.CustomerNumber, AccountNumber = start.AccountNumber,
    ServiceAddress = start.ServiceAddress.Line1, StartDate = DateTime.Parse(start.ServiceDate), MoveInDocId = start.MoveInDocId,
});
Console.WriteLine($"www move-in confirmation {start.MoveInDocId} to {cara}: sent");
// The customer name is joined from the customer record. The document id and customer number come
// from the home stop.
await www.SendMoveOutConfirmationEmailAsync(new CreateMoveOutEmailInput
{
    Email = me.Email, CustomerName = $"{customer.FirstName} {customer.LastName}", CustomerNumber = stop.CustomerNumber,
    AccountNumber = home.Number, StopDate = DateTime.Parse(moveOut), MoveOutDocId = stop.MoveOutDocId,
});
Console.WriteLine($"www move-out confirmation {stop.MoveOutDocId} to {me.Email}: sent");
// MoveInAddress is built from the searched address's Line1 and Line3, while MoveOutAddress is
// taken as the transfer answer gave it.
await www.SendTransferConfirmationEmailAsync(new CreateTransferEmailInput
{
    Email = me.Email, CustomerName = $"{customer.FirstName} {customer.LastName}", CustomerNumber = transfer.CustomerNumber,
    MoveInAccountNumber = transfer.MoveInAccountNumber, MoveOutAccountNumber = transfer.MoveOutAccountNumber,
    MoveOutAddress = transfer.MoveOutAddress, MoveInAddress = $"{kingston.Address.Line1}, {kingston.Address.Line3}",
    MoveOutDate = DateTime.Parse(moveOut), MoveInDate = DateTime.Parse(moveIn.Date),
    MoveInDocId = transfer.MoveInDocId, MoveOutDocId = transfer.MoveOutDocId,
});
Console.WriteLine($"www transfer confirmation {transfer.MoveOutDocId} {transfer.MoveInDocId} to {me.Email}: sent");
// This is the only www e-mail call whose result is read.
var light = await www.SendStreetLightOutageEmailAsync(
    new CreateStreetLightOutageEmailInput { PoleNumber = "P-1177", Problem = "LightStaysOn", StreetLightCity = "Albany" });
Console.WriteLine($"www street light outage e-mail: success {light.IsSuccess}");
Console.WriteLine($"www BPEM messages: {string.Join("; ", (await www.GetBPEMMessagesAsync()).Select(m => $"{m.CaseCategory} {m.Message}"))}");
var features = await www.GetFeaturesAsync();
// Except yields the distinct available features not enabled. For example, Available A,B,C with
// Enabled A prints "1 of 3 enabled, not enabled: B, C".
Console.WriteLine($"www features: {features.Enabled.Count} of {features.Available.Count} enabled, "
    + $"not enabled: {string.Join(", ", features.Available.Except(features.Enabled))}");
// The signed-in client lists the transactions. ToList materializes them once before the www client
// translates them.
var transactions = (await client.Accounts.ListAccountTransactionsAsync(home)).Transactions.ToList();
var spanish = await www.GetTranslatedAccountTransactionsAsync(transactions, "es");
Console.WriteLine($"www transactions of {home.Number} in Spanish: "
    + string.Join(", ", spanish.Select(t => $"{t.Date:yyyy-MM-dd} {t.DisplayType} {t.DisplayStatus} {t.Amount:0.00}")));
// These ask the www client the same availability questions the visitor group answered above.
Console.WriteLine($"www callback available: {await www.IsCallbackAvailable()}");
Console.WriteLine($"www web chat available: {await www.IsWebChatAvailable()}");
