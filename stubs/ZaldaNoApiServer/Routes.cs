// Stand-in for the company's API and "www" servers: the routes, grouped by the client that calls them.
using System.Globalization;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using UglyToad.PdfPig.Content;
using UglyToad.PdfPig.Core;
using UglyToad.PdfPig.Fonts.Standard14Fonts;
using UglyToad.PdfPig.Writer;
using ZaldaNo.Api.JsonConverters;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Accounts;
using ZaldaNo.Api.Models.Accounts.MeterReading;
using ZaldaNo.Api.Models.Customers;
using ZaldaNo.Api.Models.MoveService;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Common.Features;
using ZaldaNo.Common;
using ZaldaNo.Common.Helpers;

namespace ZaldaNoApiServer;

public static class Routes
{
    static readonly object Empty = new { };

    static void Map(RouteGroupBuilder g, State s, string verb, string pattern, Func<Call, object> handler) =>
        g.MapMethods(pattern, new[] { verb }, (HttpContext http) => ApiServer.Run(http, s, handler));

    public static void MapApi(RouteGroupBuilder g, State s)
    {
        MapAuth(g, s); MapUsers(g, s); MapAccounts(g, s); MapCustomers(g, s); MapOtp(g, s);
        MapOutages(g, s); MapMoves(g, s);

        Map(g, s, "GET", "content/mobile", c =>
        {
            var content = s.Data["Content"];
            var texts = (JObject)(content[c.Query("language") ?? "en"] ?? content["en"]);
            var result = new JObject(texts.Properties().Where(p => p.Name != "Transactions"));
            foreach (var key in new[] { "Contact", "PaymentLocations", "Links", "MinimumVersion" }) result[key] = content[key];
            result["EnabledFeatures"] = s.Data["Features"]["Enabled"];
            return result;
        });
        Map(g, s, "GET", "payments/account/ach", c => AchInfo(s.AccountByToken(c.Query("token"), ReasonCodeEnum.GetACHPaymentInvalidAccount)));
        Map(g, s, "GET", "visitorgroup/callbackAvailable", c => s.IsOpen("Callback"));
        Map(g, s, "GET", "visitorgroup/webChatAvailable", c => s.IsOpen("WebChat"));
        Map(g, s, "GET", "premises/{premiseId}/installations", c => new { Installations = Premise(s, c.Route("premiseId"))["Installations"] });
        Map(g, s, "GET", "premises/{meter}/search-premise", c => ServiceAddress(
            s.List("Premises").Children<JObject>().FirstOrDefault(p => p["Installations"].Any(i => (string)i["MeterNumber"] == c.Route("meter")))
            ?? throw Bad(ReasonCodeEnum.InvalidInput, 404)));
        Map(g, s, "GET", "premises/search-address", c =>
        {
            string address = c.Query("address") ?? "", zip = c.Query("zip");
            bool activeOnly = c.Query("active") == "true";
            return new
            {
                ServiceAddresses = s.List("Premises").Children<JObject>()
                    .Where(p => (zip == null || (string)p["Address"]["Zip"] == zip)
                        && Line1(p["Address"]).Contains(address.Trim(), StringComparison.OrdinalIgnoreCase)
                        && (!activeOnly || s.Find("Accounts", "Number", (string)p["AccountNumber"])?["IsActive"]?.Value<bool>() == true))
                    .Select(ServiceAddress).ToList()
            };
        });
    }

    // ---------------------------------------------------------------- Auth

    static void MapAuth(RouteGroupBuilder g, State s)
    {
        Map(g, s, "POST", "auth/token", c =>
        {
            var user = s.Find("Users", "Email", c["Email"]);
            if (user == null || (string)user["Password"] != c["Password"]) throw Bad(ReasonCodeEnum.CreateTokenInvalidLogin);
            return s.IssueTokens(user);
        });
        // Never 401 here: the client refreshes on 401 through this very call.
        Map(g, s, "PUT", "auth/token", c => s.Refresh(c["RefreshToken"]));
        Map(g, s, "GET", "auth/reauthenticate", c => s.IsLive(c.Query("refreshToken"))
            ? new { Item1 = true, Item2 = "Refresh token is valid." }
            : new { Item1 = false, Item2 = "Refresh token is invalid or expired." });
        Map(g, s, "POST", "auth/recovery/password", c =>
        {
            var user = s.Find("Users", "Email", c["Email"]) ?? throw Bad(ReasonCodeEnum.RecoverPasswordCouldNotRecover);
            var link = ((string)c.Body["RedirectUrl"] ?? s.ResetPasswordUrl) + "?reset=" + s.NewId("R");
            s.Print((string)user["Email"], "Reset your ZaldaNo password", "Open this link to choose a new password: " + link);
            return Empty;
        });
        Map(g, s, "PUT", "auth/changePassword/OTP", c =>
        {
            var user = s.Find("Users", "Email", c.Query("email")) ?? throw Bad(ReasonCodeEnum.EmailDoesntExist);
            return s.SendCode("password", (string)user["Email"], new JObject { ["UserId"] = user["UserId"] });
        });
        Map(g, s, "PUT", "auth/changePassword/Verify", c =>
        {
            if (string.IsNullOrWhiteSpace(c["NewPassword"])) throw Bad(ReasonCodeEnum.InvalidInput);
            var user = s.Find("Users", "UserId", (string)s.CheckCode(c["RequestToken"], c["Code"], "password")["UserId"])
                ?? throw Bad(ReasonCodeEnum.InvalidUser);
            user["Password"] = c["NewPassword"];
            s.Print((string)user["Email"], "Your ZaldaNo password was changed", "Your password was changed.");
            return Empty;
        });
        Map(g, s, "POST", "auth/register", c =>
        {
            if (string.IsNullOrWhiteSpace(c["Email"]) || string.IsNullOrWhiteSpace(c["Password"])) throw Bad(ReasonCodeEnum.InvalidInput);
            if (s.Find("Users", "Email", c["Email"]) != null) throw Bad(ReasonCodeEnum.RegisterUserEmailAlreadyExists);
            return s.SendCode("register", c["Email"], (JObject)c.Body);
        });
        Map(g, s, "POST", "auth/register/verify", c =>
        {
            var input = s.CheckCode(c["RequestToken"], c["Code"], "register");
            if (s.Find("Users", "Email", (string)input["Email"]) != null) return new { Status = 1 };
            var user = new JObject
            {
                ["UserId"] = s.NewId("u-"), ["Email"] = input["Email"], ["Password"] = input["Password"],
                ["Accounts"] = new JArray(), ["Groups"] = new JArray("Customers"), ["KubraToken"] = s.NewId("kb-"),
            };
            s.List("Users").Add(user);
            return new { Status = 0, User = new { UserId = user["UserId"], Email = user["Email"], KubraToken = user["KubraToken"], Accounts = user["Accounts"], Groups = user["Groups"], Status = 1 } };
        });
    }

    // ---------------------------------------------------------------- Users

    static void MapUsers(RouteGroupBuilder g, State s)
    {
        Map(g, s, "GET", "users/me", c => State.UserResult(c.User));
        Map(g, s, "PUT", "users/me/email", c =>
        {
            var user = c.User;
            if (string.IsNullOrWhiteSpace(c["Email"])) throw Bad(ReasonCodeEnum.InvalidEmail);
            if (s.Find("Users", "Email", c["Email"]) != null) throw Bad(ReasonCodeEnum.UpdateEmailAddressInUse);
            return s.SendCode("email", c["Email"], new JObject { ["UserId"] = user["UserId"], ["Email"] = c["Email"] });
        });
        Map(g, s, "PUT", "users/me/email/verify", c =>
        {
            var user = c.User;
            var change = s.CheckCode(c["RequestToken"], c["Code"], "email");
            if ((string)change["UserId"] != (string)user["UserId"]) throw Bad(ReasonCodeEnum.InvalidUser);
            if (s.Find("Users", "Email", (string)change["Email"]) != null) throw Bad(ReasonCodeEnum.UpdateEmailAddressInUse);
            s.Print((string)user["Email"], "Your ZaldaNo e-mail was changed", "Your sign-in e-mail is now " + change["Email"]);
            user["Email"] = change["Email"];
            return Empty;
        });
        Map(g, s, "PUT", "users/me/password", c =>
        {
            var user = c.User;
            if ((string)user["Password"] != c["OldPassword"]) throw Bad(ReasonCodeEnum.UpdatePasswordIncorrectOld);
            if (c["Password"] == c["OldPassword"]) throw Bad(ReasonCodeEnum.UpdatePasswordSameAsOld);
            if (string.IsNullOrWhiteSpace(c["Password"])) throw Bad(ReasonCodeEnum.InvalidInput);
            user["Password"] = c["Password"];
            return Empty;
        });
        Map(g, s, "GET", "users/me/payprofile", c => new
        {
            LoginUri = s.Data["Urls"]["PaymentProfile"], Token = c.User["KubraToken"],
            ReturnLinkHash = NotifiHelper.EncryptSHA256Managed((string)c.User["UserId"]), BypassCallback = false,
        });
        Map(g, s, "PUT", "users/me/customer/{customerNumber}", c =>
        {
            var user = c.User;
            var proof = s.Authorization(c["AccessToken"]);
            if ((string)proof?["Kind"] != "customer") throw Bad(ReasonCodeEnum.LinkCustomerInvalidToken);
            if ((string)proof["CustomerNumber"] != c.Route("customerNumber")) throw Bad(ReasonCodeEnum.LinkCustomerUnauthorizedToken);
            var customer = s.Find("Customers", "Number", c.Route("customerNumber")) ?? throw Bad(ReasonCodeEnum.LinkCustomerFailedUnknown);
            user["CustomerNumber"] = customer["Number"];
            user["Accounts"] = new JArray(user["Accounts"].Values<string>().Union(customer["Accounts"].Select(a => (string)a["Number"])));
            return new { AccountNumbers = user["Accounts"] };
        });
        Map(g, s, "DELETE", "users/delete-user", c =>
        {
            var user = c.User;
            s.SignOutEverywhere((string)user["UserId"]);
            user.Remove();
            return Empty;
        });
    }

    // ---------------------------------------------------------------- Accounts

    /// <summary>An account of the signed-in user.</summary>
    static JObject Mine(Call c, State s)
    {
        if (!c.User["Accounts"].Values<string>().Contains(c.Route("acct"))) throw Bad(ReasonCodeEnum.InvalidAccountNumber);
        return s.Account(c.Route("acct"));
    }

    /// <summary>
    /// A guest reaches an account by its number alone (the app's find-account prompt hands on only
    /// the number): meter readings, outage status and report, pay by check. A signed-in user reaches
    /// only their own.
    /// </summary>
    static JObject MineOrFound(Call c, State s) => c.IsGuest ? s.Account(c.Route("acct")) : Mine(c, s);

    static JToken LastBill(JObject a) => a["Bills"]?.OrderByDescending(b => (DateTime)b["BillDate"]).FirstOrDefault();

    static string Line1(JToken address) => ((string)address["HouseNumber"] + " " + (string)address["Street"]).Trim();

    static object ServiceAddress(JObject premise) => new
    {
        Address = premise["Address"], AddressId = premise["AddressId"], PremiseId = premise["PremiseId"],
        PremiseType = premise["PremiseType"], PremiseTypeName = premise["PremiseTypeName"],
        AccountNumber = premise["AccountNumber"], // ServiceAddress binds ContractAccountID from "accountNumber"
    };

    static JObject Premise(State s, string id) => s.Find("Premises", "PremiseId", id) ?? throw Bad(ReasonCodeEnum.InvalidInput, 404);

    static object AchInfo(JObject a)
    {
        if (a["IsActive"]?.Value<bool>() == false) throw Bad(ReasonCodeEnum.GetACHPaymentAccountNotActive);
        return new { ServiceAddress = a["ServiceAddress"], DueDate = LastBill(a)?["DueDate"], AmountDue = (decimal)a["Balance"], Timestamp = Timestamp(a) };
    }

    /// <summary>Changes with every payment, so a payment form shown before another payment is refused.</summary>
    static string Timestamp(JObject a) => $"{a["Number"]}-{a["Transactions"].Count()}";

    static bool IsRoutingNumber(string n) => n?.Length == 9 && n.All(char.IsDigit)
        && (3 * (n[0] + n[3] + n[6] - 3 * '0') + 7 * (n[1] + n[4] + n[7] - 3 * '0') + (n[2] + n[5] + n[8] - 3 * '0')) % 10 == 0;

    static void ReportOutage(State s, JObject a, JToken input)
    {
        if (a["HasElectric"]?.Value<bool>() == false) throw Bad(ReasonCodeEnum.GetOutageNoElectricService);
        if (a["Outage"] is JObject o && (int)o["Status"] != (int)StatusEnum.Restored) throw Bad(ReasonCodeEnum.CreateOutageCouldNotCreate);
        a["Outage"] = new JObject
        {
            ["ReportingSource"] = "Account", ["Status"] = (int)StatusEnum.Unassigned,
            ["Comments"] = $"Reported {DateTime.Now:yyyy-MM-dd HH:mm} through {input["Channel"]}; wires: {input["WiresCondition"]}",
        };
        a["WantsCallback"] = input["WantsCallback"];
        a["CallbackPhoneNumber"] = (string)input["AlternativePhoneNumber"] ?? (string)a["Telephone"];
    }

    static object OutageStatus(JObject a)
    {
        if (a["HasElectric"]?.Value<bool>() == false) throw Bad(ReasonCodeEnum.GetOutageNoElectricService);
        return new { ServiceAddress = a["ServiceAddress"], CallbackPhoneNumber = a["CallbackPhoneNumber"] ?? a["Telephone"], Outage = a["Outage"] };
    }

    static void MapAccounts(RouteGroupBuilder g, State s)
    {
        Map(g, s, "GET", "accounts", c =>
        {
            string key = c.Query("key"), number = c.Query("accountNumber"), email = c.Query("email"), phone = c.Query("phoneNumber");
            // With no filter, the signed-in user's own accounts (the app lists them at sign-in);
            // a search needs no sign-in (the app's find-account prompt, whose key is the ZIP code).
            var user = new[] { key, number, email, phone }.All(string.IsNullOrWhiteSpace) ? c.User : null;
            var found = s.List("Accounts").Children<JObject>().Where(a =>
            {
                if (user != null) return user["Accounts"]?.Any(n => (string)n == (string)a["Number"]) == true;
                var customer = s.CustomerOf(a);
                return (key == null || key == (string)a["Token"] || key == (string)a["CustomerNumber"] || key == (string)a["ServiceAddress"]?["Zip"])
                    && (number == null || number == (string)a["Number"])
                    && (email == null || string.Equals(email, (string)customer?["CommunicationEmail"], StringComparison.OrdinalIgnoreCase))
                    && (phone == null || new[] { a["Telephone"], a["Mobile"], customer?["Telephone"], customer?["Mobile"] }.Any(p => (string)p == phone));
            });
            return new
            {
                Accounts = found.Select(a => new
                {
                    Number = a["Number"], CheckDigit = new AccountNumber((string)a["Number"]).CheckDigit, IsActive = a["IsActive"],
                    ServiceAddress = a["ServiceAddress"], AmountDue = a["Balance"], Token = a["Token"],
                }).ToList()
            };
        });
        Map(g, s, "GET", "accounts/{acct}", c =>
        {
            var a = Mine(c, s);
            var result = State.Shape<AccountResult>(a);
            result["CheckDigit"] = new AccountNumber((string)a["Number"]).CheckDigit;
            result["Transactions"] = s.Translate(a["Transactions"], c.Query("language"));
            result["LastBill"] = LastBill(a);
            result["Contracts"] = new JArray(a["Meters"].Select(m => new JObject
            {
                ["StartDate"] = a["ServiceSince"], ["EndDate"] = DateTime.MaxValue, ["Meter"] = m.DeepClone(), ["PODID"] = m["Id"],
            }));
            return result;
        });
        Map(g, s, "PUT", "accounts/{acct}", c =>
        {
            var a = Mine(c, s);
            if (c.Body["MailingAddress"] is JObject address) a["MailingAddress"] = address;
            if (c["PhoneNumber"] != null) a["Telephone"] = c["PhoneNumber"];
            if (c["MobilePhone"] != null) a["Mobile"] = c["MobilePhone"];
            a["PrimaryPhone"] = c.Body["Primary"];
            return Empty;
        });
        Func<RelationshipTypeEnum, Func<Call, object>> setContact = type => c =>
        {
            var a = Mine(c, s);
            var contacts = (JArray)(a["Relationships"] ??= new JArray());
            var contact = (JObject)c.Body;
            contact["RelationshipType"] = (int)type;
            if (string.IsNullOrEmpty((string)contact["ContactId"])) contact["ContactId"] = s.NewId("CT");
            contacts.Where(x => (int)x["RelationshipType"] == (int)type).ToList().ForEach(x => x.Remove());
            contacts.Add(contact);
            return true;
        };
        Map(g, s, "POST", "accounts/{acct}/emergencycontact", setContact(RelationshipTypeEnum.EmergencyContact));
        Map(g, s, "POST", "accounts/{acct}/cotenant", setContact(RelationshipTypeEnum.CoTentant));
        Map(g, s, "GET", "accounts/{acct}/relationships", c => Mine(c, s)["Relationships"] ?? new JArray());
        Map(g, s, "PUT", "accounts/{acct}/paperless", c =>
        {
            var a = Mine(c, s);
            var paperless = (bool)c.Body["IsPaperless"];
            a["BillingMethod"] = (int)(paperless ? BillingMethodEnum.Paperless : BillingMethodEnum.Paper);
            return new { IsPaperless = paperless };
        });
        Map(g, s, "GET", "accounts/{acct}/kubrapaymenthistory/{date}", c =>
        {
            var day = DateTime.Parse(c.Route("date"), CultureInfo.InvariantCulture).Date;
            return new { Payments = Mine(c, s)["Payments"].Where(p => ((DateTime)p["EntryDate"]).Date == day).ToList() };
        });
        Map(g, s, "GET", "accounts/{acct}/budget/proposal", c =>
        {
            var a = Mine(c, s);
            if (a["BudgetBilling"] is JObject) throw Bad(ReasonCodeEnum.BudgetBillingAlreadyBudgetBiller);
            return a["BudgetProposal"] ?? throw Bad(ReasonCodeEnum.BudgetBillingInvalidAccount);
        });
        Map(g, s, "POST", "accounts/{acct}/budget/proposal", c =>
        {
            var a = Mine(c, s);
            if (a["BudgetBilling"] is JObject) throw Bad(ReasonCodeEnum.BudgetBillingAlreadyBudgetBiller);
            var plan = c.Body["Plan"] as JObject ?? throw Bad(ReasonCodeEnum.InvalidInput);
            a["BudgetBilling"] = new JObject
            {
                ["Plan"] = plan, ["ChargesYTD"] = 0m, ["PaymentsYTD"] = 0m, ["AmountDue"] = plan["MonthlyAmount"], ["TotalInstallmentsBilled"] = 0m,
            };
            a["Status"] = (int)AccountStatusEnum.Budget;
            a.Remove("BudgetProposal");
            return Empty;
        });
        Map(g, s, "POST", "accounts/{acct}/outage", c => { ReportOutage(s, MineOrFound(c, s), c.Body); return Empty; });
        Map(g, s, "GET", "accounts/{acct}/outage", c => OutageStatus(MineOrFound(c, s)));
        Map(g, s, "GET", "accounts/{acct}/payments/card", c => new { Url = $"{s.Data["Urls"]["CardPayment"]}?account={Mine(c, s)["Number"]}" });
        Map(g, s, "GET", "accounts/{acct}/payments/ach", c => AchInfo(MineOrFound(c, s)));
        Map(g, s, "POST", "accounts/{acct}/payments/ach", c => Pay(s, MineOrFound(c, s), c));
        Map(g, s, "GET", "accounts/{acct}/notifications", c => new
        {
            HashedLink = $"{s.Data["Urls"]["Notifications"]}?h={NotifiHelper.EncryptSHA256Managed((string)Mine(c, s)["Number"])}"
        });
        Map(g, s, "GET", "accounts/{acct}/transactions", c => new { Transactions = s.Translate(Mine(c, s)["Transactions"], c.Query("language")) });
        Map(g, s, "GET", "accounts/{acct}/bills/{date}/pdf", c =>
        {
            var a = Mine(c, s);
            var day = DateTime.ParseExact(c.Route("date"), "yyyy-MM-dd", CultureInfo.InvariantCulture);
            var bill = a["Bills"].FirstOrDefault(b => ((DateTime)b["BillDate"]).Date == day) ?? throw Bad(ReasonCodeEnum.GetBillPdfBillNotFound, 404);
            return BillPdf(a, bill);
        });
        Map(g, s, "GET", "accounts/{acct}/meterreading", c =>
        {
            var a = MineOrFound(c, s);
            var days = a["MeterReadDays"]?.Values<int>().ToArray() ?? new[] { 1, 31 };
            var windowCheckOff = s.Data["Features"]["Enabled"].Values<string>().Contains(nameof(FeatureKeysEnum.DisableMeterReadingTimeWindowCheck));
            if (c.Query("chkWindow") == "true" && !windowCheckOff && (DateTime.Now.Day < days[0] || DateTime.Now.Day > days[1]))
                throw Bad(ReasonCodeEnum.FeatureUnavailable, data: $"Readings are taken from day {days[0]} to day {days[1]} of the month.");
            return new
            {
                ServiceAddress = a["ServiceAddress"],
                Meters = a["Meters"].Where(m => m["IsActive"]?.Value<bool>() != false).Select(m => new
                {
                    MeterNumber = m["Id"], ServiceType = m["Type"], RateType = m["RateType"], HardwareType = m["HardwareType"]
                }).ToList()
            };
        });
        Map(g, s, "POST", "accounts/{acct}/meterreading", c =>
        {
            var a = MineOrFound(c, s);
            var input = JsonConvert.DeserializeObject<CreateMeterReadingInput>(c.Form?["input"].ToString() ?? throw Bad(ReasonCodeEnum.InvalidInput), new BaseReadingConverter());
            var pictures = c.Form.Files.Where(f => f.Name == "pictures").ToList();
            if (input.Readings == null || input.Readings.Count == 0) throw Bad(ReasonCodeEnum.InvalidInput);
            foreach (var r in input.Readings)
            {
                if (!a["Meters"].Any(m => (string)m["Id"] == r.MeterNumber)) throw Bad(ReasonCodeEnum.InvalidInput, data: "Unknown meter " + r.MeterNumber);
                if (r is PictureUploadReading && pictures.Count == 0) throw Bad(ReasonCodeEnum.InvalidInput, data: "A picture reading needs pictures.");
            }
            var stored = new JObject
            {
                ["Date"] = DateTime.Now, ["EmailAddress"] = input.EmailAddress, ["Comments"] = input.Comments,
                ["Readings"] = JArray.FromObject(input.Readings),
                ["Pictures"] = new JArray(pictures.Select(p => new JObject { ["FileName"] = p.FileName, ["Length"] = p.Length, ["ContentType"] = p.ContentType })),
            };
            ((JArray)(a["SubmittedReadings"] ??= new JArray())).Add(stored);
            if (!string.IsNullOrWhiteSpace(input.EmailAddress))
                s.Print(input.EmailAddress, "We received your meter reading", $"Readings for account {a["Number"]}: {input.Readings.Count}, pictures: {pictures.Count}");
            return Empty;
        });
    }

    static ApiError Bad(ReasonCodeEnum reason, int status = 400, object data = null) => new ApiError(status, reason, data);

    static object Pay(State s, JObject a, Call c)
    {
        if (a["IsActive"]?.Value<bool>() == false) throw Bad(ReasonCodeEnum.GetACHPaymentAccountNotActive);
        var amount = (decimal)c.Body["Amount"];
        if (amount <= 0) throw Bad(ReasonCodeEnum.InvalidInput);
        if (!IsRoutingNumber(c["BankRoutingNumber"])) throw Bad(ReasonCodeEnum.CreateACHPaymentInvalidRouting);
        if (c["Timestamp"] != Timestamp(a)) throw Bad(ReasonCodeEnum.CreateACHPaymentAlreadyPosted);
        var date = (DateTime)c.Body["Date"];
        var balance = (decimal)a["Balance"] - amount;
        var confirmation = s.NewId("ACH");
        a["Balance"] = balance;
        ((JArray)a["Transactions"]).Insert(0, new JObject
        {
            ["Date"] = date, ["Amount"] = -amount, ["Balance"] = balance, ["Type"] = (int)ZaldaNo.Api.Models.Accounts.Activity.TransactionTypeEnum.Payment, ["Status"] = (int)ZaldaNo.Api.Models.Accounts.Activity.TransactionStatusEnum.Pending,
            ["Detail"] = "ACH payment " + confirmation, ["Action"] = (int)ZaldaNo.Api.Models.Accounts.Activity.TransactionActionEnum.None, ["AffectsBalance"] = true,
        });
        ((JArray)a["Payments"]).Add(new JObject
        {
            ["Id"] = confirmation, ["Account"] = a["Number"], ["EntryDate"] = DateTime.Now, ["ProcessDate"] = date, ["Amount"] = amount,
            ["Status"] = (int)(date.Date > DateTime.Today ? ZaldaNo.Api.Models.Accounts.Payments.PaymentStatus.Scheduled : ZaldaNo.Api.Models.Accounts.Payments.PaymentStatus.Processing),
            ["PayerName"] = a["Name"], ["Source"] = (int)ZaldaNo.Api.Models.Accounts.Payments.PaymentSource.Internal, ["ConfirmationCode"] = confirmation, ["Method"] = (int)ZaldaNo.Api.Models.Accounts.Payments.PaymentMethod.Checking,
        });
        var gnf = c.Body["GoodNeighborFundContribution"]?.Value<decimal>() ?? 0m;
        if (gnf > 0)
        {
            var fund = (JObject)(a["GoodNeighborFund"] ??= new JObject { ["YTDContribution"] = 0m });
            fund["LastPaymentContribution"] = gnf;
            fund["YTDContribution"] = (decimal)fund["YTDContribution"] + gnf;
        }
        a["LastPaymentDate"] = date; a["LastPaymentAmount"] = -amount; // a payment counts against the balance, as in the transactions
        var email = c["ConfirmationEmail"];
        if (!string.IsNullOrWhiteSpace(email))
            s.Print(email, "ZaldaNo payment confirmation", $"Payment of {amount:0.00} for account {a["Number"]} on {date:yyyy-MM-dd}, confirmation {confirmation}.");
        return new { Confirmation = confirmation, Email = email };
    }

    static byte[] BillPdf(JObject a, JToken bill)
    {
        var builder = new PdfDocumentBuilder();
        var font = builder.AddStandard14Font(Standard14Font.Helvetica);
        var page = builder.AddPage(PageSize.Letter);
        double y = 720;
        void Line(string text, int size = 11) { page.AddText(text, size, new PdfPoint(60, y), font); y -= size + 9; }
        Line("ZaldaNo", 20);
        Line($"Account {new AccountNumber((string)a["Number"]).Display}   {a["Name"]}");
        Line($"{Line1(a["ServiceAddress"])}, {a["ServiceAddress"]["City"]}, {a["ServiceAddress"]["State"]} {a["ServiceAddress"]["Zip"]}");
        Line($"Bill date {(DateTime)bill["BillDate"]:yyyy-MM-dd}   Due date {(DateTime?)bill["DueDate"]:yyyy-MM-dd}");
        foreach (var (label, key) in new[] { ("Electric supply", "ElectricSupplyCharges"), ("Electric delivery", "ElectricDeliveryCharges"),
            ("Gas supply", "GasSupplyCharges"), ("Gas delivery", "GasDeliveryCharges"), ("Other charges", "OtherCharges"), ("Taxes", "Taxes") })
            Line($"{label}: {(decimal)bill[key]:0.00}");
        Line($"Amount due: {(decimal)bill["AmountDue"]:0.00}", 14);
        return builder.Build();
    }

    // ---------------------------------------------------------------- Customers

    static JObject MyCustomer(Call c, State s)
    {
        var number = c.Route("customerNumber");
        if ((string)c.User["CustomerNumber"] != number) throw Bad(ReasonCodeEnum.InvalidCustomerNumber);
        return s.Find("Customers", "Number", number) ?? throw Bad(ReasonCodeEnum.CustomerNotFound, 404);
    }

    static void MapCustomers(RouteGroupBuilder g, State s)
    {
        Map(g, s, "GET", "customers", c =>
        {
            _ = c.User;
            var f = new[] { "customerNumber", "accountNumber", "email", "phoneNumber", "ssn", "lastName", "zip" }.ToDictionary(k => k, c.Query);
            if (f.Values.All(string.IsNullOrWhiteSpace)) throw Bad(ReasonCodeEnum.InvalidInput);
            bool Is(string key, params JToken[] values) => f[key] == null || values.Any(v => string.Equals((string)v, f[key], StringComparison.OrdinalIgnoreCase));
            return new
            {
                Customers = s.List("Customers").Children<JObject>().Select(cu => (cu, accounts: cu["Accounts"].Select(x => s.Account((string)x["Number"])).ToList()))
                    .Where(x => Is("customerNumber", x.cu["Number"]) && Is("email", x.cu["CommunicationEmail"]) && Is("phoneNumber", x.cu["Telephone"], x.cu["Mobile"])
                        && Is("ssn", x.cu["Ssn"]) && Is("lastName", x.cu["LastName"])
                        && Is("accountNumber", x.accounts.Select(a => a["Number"]).ToArray()) && Is("zip", x.accounts.Select(a => a["ServiceAddress"]["Zip"]).Append(x.cu["MailingAddress"]["Zip"]).ToArray()))
                    .Select(x => new
                    {
                        ServiceAddresses = x.accounts.Select(a => a["ServiceAddress"]).ToList(), Token = x.cu["Token"],
                        IsLinkedToUser = s.Find("Users", "CustomerNumber", (string)x.cu["Number"]) != null,
                    }).ToList()
            };
        });
        Map(g, s, "GET", "customers/{customerNumber}", c =>
        {
            var cu = MyCustomer(c, s);
            var user = s.Find("Users", "CustomerNumber", (string)cu["Number"]);
            var result = State.Shape<CustomerResult>(cu);
            result["UserId"] = user?["UserId"]; result["UserEmail"] = user?["Email"];
            result["Accounts"] = new JArray(cu["Accounts"].Select(x =>
            {
                var a = s.Account((string)x["Number"]);
                return new JObject { ["Number"] = a["Number"], ["RelationshipType"] = x["RelationshipType"], ["ServiceAddress"] = a["ServiceAddress"], ["AmountDue"] = a["Balance"], ["IsActive"] = a["IsActive"] };
            }));
            return result;
        });
        Map(g, s, "PUT", "customers/{customerNumber}/accounts/{acct}", c =>
        {
            var cu = MyCustomer(c, s);
            var type = c.Body["RelationshipType"].Value<int>();
            if (!Enum.IsDefined(typeof(RelationshipTypeEnum), type) || type == (int)RelationshipTypeEnum.UnknownValue) throw Bad(ReasonCodeEnum.SetAccountRelationshipBadRelationshipType);
            var proof = s.Authorization(c["AccessToken"]);
            if ((string)proof?["Kind"] != "account") throw Bad(ReasonCodeEnum.SetAccountRelationshipInvalidTokenAccount);
            if ((string)proof["AccountNumber"] != c.Route("acct")) throw Bad(ReasonCodeEnum.SetAccountRelationshipAccountDoesNotMatch);
            cu["Accounts"].Where(x => (string)x["Number"] == c.Route("acct")).ToList().ForEach(x => x.Remove());
            ((JArray)cu["Accounts"]).Add(new JObject { ["Number"] = c.Route("acct"), ["RelationshipType"] = type });
            var mine = (JArray)c.User["Accounts"];
            if (!mine.Values<string>().Contains(c.Route("acct"))) mine.Add(c.Route("acct"));
            return Empty;
        });
        Map(g, s, "DELETE", "customers/{customerNumber}/accounts/{acct}", c =>
        {
            var cu = MyCustomer(c, s);
            var link = cu["Accounts"].FirstOrDefault(x => (string)x["Number"] == c.Route("acct")) ?? throw Bad(ReasonCodeEnum.RemoveAccountRelationshipAccountNotAssociated);
            if ((int)link["RelationshipType"] == (int)RelationshipTypeEnum.Owner) throw Bad(ReasonCodeEnum.RemoveAccountRelationshipAccountNotAllowed);
            link.Remove();
            c.User["Accounts"].Where(x => (string)x == c.Route("acct")).ToList().ForEach(x => x.Remove());
            return Empty;
        });
    }

    // ---------------------------------------------------------------- OTP (customer and account identity checks)

    static void MapOtp(RouteGroupBuilder g, State s)
    {
        foreach (var kind in new[] { "customer", "account" })
        {
            // The customer (with the account, for the account flow) that a token found by a search stands for.
            (JObject customer, JObject account) Subject(string token, ReasonCodeEnum reason)
            {
                if (kind == "customer") return (s.Find("Customers", "Token", token) ?? throw Bad(reason), null);
                var a = s.AccountByToken(token, reason);
                return (s.CustomerOf(a), a);
            }
            // Option id -> (method, destination)
            Dictionary<string, (OneTimePasscodeTypeEnum Method, string To)> Options(JObject customer, JObject account)
            {
                var o = new Dictionary<string, (OneTimePasscodeTypeEnum, string)>();
                var mobile = (string)(account?["Mobile"] ?? customer?["Mobile"]);
                var phone = (string)(account?["Telephone"] ?? customer?["Telephone"]);
                if (mobile != null) o["text"] = (OneTimePasscodeTypeEnum.Text, mobile);
                if (phone != null) o["voice"] = (OneTimePasscodeTypeEnum.Voice, phone);
                if (customer?["CommunicationEmail"] != null) o["email"] = (OneTimePasscodeTypeEnum.Email, (string)customer["CommunicationEmail"]);
                return o;
            }
            static string Mask(string to) => to.Contains('@') ? to[0] + "***" + to.Substring(to.IndexOf('@')) : "***-***-" + to.Substring(to.Length - 4);

            Map(g, s, "POST", $"otp/{kind}/options", c =>
            {
                var (customer, account) = Subject(c["Token"], ReasonCodeEnum.OTPCreateOptionsInvalidToken);
                return new { Options = Options(customer, account).Select(o => new { Id = o.Key, Text = $"{o.Value.Method}: {Mask(o.Value.To)}", o.Value.Method }).ToList() };
            });
            Map(g, s, "POST", $"otp/{kind}/code", c =>
            {
                var (customer, account) = Subject(c["Token"], ReasonCodeEnum.OTPCreateCodeInvalidToken);
                if (!Options(customer, account).TryGetValue(c["OptionId"] ?? "", out var option))
                    throw Bad(c["OptionId"] switch { "voice" => ReasonCodeEnum.OTPSendCodeVoiceNotAvailable, "email" => ReasonCodeEnum.OTPSendCodeEmailNotAvailable, _ => ReasonCodeEnum.OTPSendCodeTextNotAvailable });
                return s.SendCode(kind, option.To, new JObject { ["Kind"] = kind, ["CustomerNumber"] = customer?["Number"], ["AccountNumber"] = account?["Number"] });
            });
            Map(g, s, "POST", $"otp/{kind}/auth", c =>
            {
                var proof = s.CheckCode(c["RequestToken"], c["Code"], kind);
                return new { CustomerNumber = proof["CustomerNumber"], AccountNumber = proof["AccountNumber"], AccessToken = s.Authorize(proof) };
            });
        }
    }

    // ---------------------------------------------------------------- Outages

    static void MapOutages(RouteGroupBuilder g, State s)
    {
        Map(g, s, "GET", "outages", c =>
        {
            var request = c.Query("request");
            var areas = s.Data["OutageAreas"][request ?? ""] as JArray ?? throw Bad(ReasonCodeEnum.InvalidInput);
            var list = areas.Children<JObject>().Select(area =>
            {
                var reported = s.List("Accounts").Count(a => (string)a[request] == (string)area["AreaName"]
                    && a["Outage"] is JObject o && (int)o["Status"] != (int)StatusEnum.Restored);
                var result = (JObject)area.DeepClone();
                result["CustomersAffected"] = (int)area["CustomersAffected"] + reported;
                // A town (sub-area) counts the reports from service addresses in it.
                foreach (var town in result["OutageSubAreas"]?.Children<JObject>() ?? Enumerable.Empty<JObject>())
                {
                    town["CustomersAffected"] = (int)town["CustomersAffected"] + s.List("Accounts").Count(a => (string)a[request] == (string)area["AreaName"]
                        && (string)a["ServiceAddress"]["City"] == (string)town["AreaName"] && a["Outage"] is JObject o && (int)o["Status"] != (int)StatusEnum.Restored);
                }
                result["Etr"] ??= DateTime.MinValue;
                return result;
            }).ToList();
            return new
            {
                ReportAreas = list, CustomersAffected = list.Sum(a => (int)a["CustomersAffected"]), CustomersServed = list.Sum(a => (int)a["CustomersServed"]),
                ReportTimeStamp = DateTime.Now, NumberOfProjects = list.Sum(a => (int?)a["NumberOfProjects"] ?? 0),
            };
        });
        Map(g, s, "GET", "outages/account", c => OutageStatus(s.AccountByToken(c.Query("token"), ReasonCodeEnum.GetOutageInvalidAccount)));
        Map(g, s, "POST", "outages/account", c => { ReportOutage(s, s.AccountByToken(c.Query("token"), ReasonCodeEnum.GetOutageInvalidAccount), c.Body); return Empty; });
        // A pole already reported and not yet fixed is answered false.
        Map(g, s, "POST", "outages/streetlight", c =>
        {
            if (string.IsNullOrWhiteSpace(c["PoleNumber"]) && string.IsNullOrWhiteSpace(c["StreetLightLocation"])) throw Bad(ReasonCodeEnum.InvalidInput);
            if (c["PoleNumber"] != null && s.Find("StreetLightReports", "PoleNumber", c["PoleNumber"]) != null) return false;
            var report = (JObject)c.Body;
            report["ReportedAt"] = DateTime.Now;
            s.List("StreetLightReports").Add(report);
            return true;
        });
    }

    // ---------------------------------------------------------------- Start, stop and transfer service

    static object Schedules(int delay, bool appointment)
    {
        var days = Enumerable.Range(Math.Max(delay, 1), 14).Select(d => DateTime.Today.AddDays(d)).ToList();
        var closed = days.Where(d => d.DayOfWeek is DayOfWeek.Saturday or DayOfWeek.Sunday).Select(d => d.ToString("yyyy-MM-dd")).ToArray();
        return new
        {
            Is90DaysSlotsAvailable = false, IsAppointmentRequired = appointment, IsCustomerMustBePresent = appointment, DatesNotAvailable = closed,
            Schedules = days.Where(d => !closed.Contains(d.ToString("yyyy-MM-dd"))).Select(d => new
            {
                Date = d.ToString("yyyy-MM-dd"), DatesToBeDisabled = closed,
                AvailableTimeSlots = appointment
                    ? new[] { new { StartTime = "08:00", Duration = 4.0, EndTime = "12:00" }, new { StartTime = "12:00", Duration = 4.0, EndTime = "16:00" } }
                    : new[] { new { StartTime = "00:00", Duration = 24.0, EndTime = "23:59" } },
            }).ToList(),
        };
    }

    static JObject OpenRequest(State s, string kind, string key, string value) =>
        s.List("MoveRequests").Children<JObject>().FirstOrDefault(r => (string)r["Kind"] == kind && (string)r[key] == value);

    /// <summary>Stores a stop request; returns the failure, or null and the stored request.</summary>
    static (MoveServiceErrorEnum? Error, JObject Request) Stop(State s, JToken input)
    {
        var a = s.Find("Accounts", "Number", (string)input["AccountNumber"]);
        if (a == null || a["IsActive"]?.Value<bool>() == false) return (MoveServiceErrorEnum.InvalidAccountNumber, null);
        if (a["IsLNP"]?.Value<bool>() == true) return (MoveServiceErrorEnum.AccountIsLNP, null);
        if (a["HasFTN"]?.Value<bool>() == true) return (MoveServiceErrorEnum.AccountHasFTN, null);
        if (OpenRequest(s, "Stop", "AccountNumber", (string)a["Number"]) != null) return (MoveServiceErrorEnum.RequestAlreadyExists, null);
        var request = new JObject { ["Kind"] = "Stop", ["DocId"] = s.NewId("MO"), ["AccountNumber"] = a["Number"], ["CustomerNumber"] = a["CustomerNumber"], ["Input"] = input };
        s.List("MoveRequests").Add(request);
        return (null, request);
    }

    /// <summary>Stores a start request with a new account number (and customer number for a new customer).</summary>
    static (MoveServiceErrorEnum? Error, JObject Request) Start(State s, JToken input)
    {
        var premise = Premise(s, (string)input["PremiseId"]);
        if (OpenRequest(s, "Start", "PremiseId", (string)premise["PremiseId"]) != null) return (MoveServiceErrorEnum.RequestAlreadyExists, null);
        var customerInput = input["CustomerInput"];
        var customerNumber = customerInput?["IsNewCustomer"]?.Value<bool>() != false || customerInput?["CustomerNumber"] == null
            ? "2" + s.NewId("0").Substring(1).PadLeft(8, '0') : (string)customerInput["CustomerNumber"];
        var renting = input["IsRenting"]?.Value<bool>() == true && input["RentDuration"]?.Value<int>() == (int)RentDurationEnum.LessThanYear;
        var request = new JObject
        {
            ["Kind"] = "Start", ["DocId"] = s.NewId("MI"), ["PremiseId"] = premise["PremiseId"], ["CustomerNumber"] = customerNumber,
            ["AccountNumber"] = "5" + s.NewId("").PadLeft(9, '0'), ["ServiceAddress"] = premise["Address"],
            ["ServiceDate"] = (string)input["AppointmentStartDate"] ?? DateTime.Today.ToString("yyyy-MM-dd"),
            ["SelectedTimeSlot"] = input["AppointmentStartTime"] == null ? null : $"{input["AppointmentStartTime"]}-{input["AppointmentEndTime"]}",
            ["SecurityDepositAmount"] = renting ? s.Data["SecurityDeposit"] : 0m,
            ["IsAppointmentRequired"] = premise["Installations"].Any(i => i["IsAccessIssue"]?.Value<bool>() == true || i["IsDisconnected"]?.Value<bool>() == true),
            ["Input"] = input,
        };
        s.List("MoveRequests").Add(request);
        return (null, request);
    }

    static void MapMoves(RouteGroupBuilder g, State s)
    {
        Map(g, s, "POST", "stopService/canStopService", c =>
        {
            var a = s.Find("Accounts", "Number", c.Query("accountNumber"));
            return a != null && a["IsActive"]?.Value<bool>() != false && OpenRequest(s, "Stop", "AccountNumber", (string)a["Number"]) == null;
        });
        Map(g, s, "POST", "stopService/scheduleSlots", c =>
        {
            var a = s.Account((string)c.Body["AccountNumber"]);
            var access = c.Body["IsMeterAccessIssue"]?.Value<bool?>() ?? a["Meters"].Any(m => m["IsAccessIssue"]?.Value<bool>() == true);
            var result = JObject.FromObject(Schedules((int)c.Body["MoveOutStopDateDelay"], access));
            result["ServiceAddress"] = a["ServiceAddress"];
            return result;
        });
        Map(g, s, "POST", "stopService", c =>
        {
            var (error, request) = Stop(s, c.Body);
            return error != null ? new { IsSuccess = false, MoveFailureError = error }
                : (object)new { IsSuccess = true, MoveOutDocId = request["DocId"], CustomerNumber = request["CustomerNumber"] };
        });
        Map(g, s, "POST", "startService/scheduleSlots", c =>
        {
            var premise = Premise(s, (string)c.Body["ServiceAddress"]?["PremiseId"]);
            var installations = premise["Installations"];
            var result = JObject.FromObject(Schedules((int)c.Body["MoveInStartDateDelay"],
                installations.Any(i => i["IsAccessIssue"]?.Value<bool>() == true || i["IsDisconnected"]?.Value<bool>() == true)));
            result["SelectedMeters"] = installations;
            return result;
        });
        Map(g, s, "POST", "startService", c =>
        {
            var (error, r) = Start(s, c.Body);
            if (error != null) return new { MoveFailureError = error };
            return new
            {
                MoveInDocId = r["DocId"], CustomerNumber = r["CustomerNumber"], AccountNumber = r["AccountNumber"], ServiceAddress = r["ServiceAddress"],
                ServiceDate = r["ServiceDate"], SelectedTimeSlot = r["SelectedTimeSlot"], SecurityDepositAmount = r["SecurityDepositAmount"],
                IsAppointmentRequired = r["IsAppointmentRequired"], WereBPEMsRaised = false,
            };
        });
        Map(g, s, "POST", "transferService", c =>
        {
            var (stopError, stop) = Stop(s, c.Body["StopServiceInput"]);
            if (stopError != null) return new { MoveFailureError = stopError };
            var (startError, start) = Start(s, c.Body["StartServiceInput"]);
            if (startError != null) { stop.Remove(); return new { MoveFailureError = startError }; }
            var from = s.Account((string)stop["AccountNumber"])["ServiceAddress"];
            return new
            {
                MoveInDocId = start["DocId"], MoveOutDocId = stop["DocId"], CustomerNumber = stop["CustomerNumber"],
                MoveInAccountNumber = start["AccountNumber"], MoveOutAccountNumber = stop["AccountNumber"], SelectedTimeSlot = start["SelectedTimeSlot"],
                MoveOutAddress = $"{Line1(from)}, {from["City"]}, {from["State"]} {from["Zip"]}", SecurityDepositAmount = start["SecurityDepositAmount"], WereBPEMsRaised = false,
            };
        });
    }

    // ---------------------------------------------------------------- "www" (ZaldaNoInternalClient)

    public static void MapWww(RouteGroupBuilder g, State s)
    {
        foreach (var (path, to, subject) in new[]
        {
            ("email/otp", "ToEmail", "Your ZaldaNo one-time passcode"), ("email/change-email", "Email", "Confirm your new ZaldaNo e-mail"),
            ("email/email-changed-email", "OldEmail", "Your ZaldaNo e-mail was changed"), ("email/password-changed-email", "Email", "Your ZaldaNo password was changed"),
            ("email/payment-confirmation", "Email", "ZaldaNo payment confirmation"), ("move/movein-confirmation", "Email", "Your ZaldaNo service start"),
            ("move/moveout-confirmation", "Email", "Your ZaldaNo service stop"), ("move/transfer-confirmation", "Email", "Your ZaldaNo service transfer"),
        })
            Map(g, s, "POST", path, c =>
            {
                if (string.IsNullOrWhiteSpace(c[to])) throw Bad(ReasonCodeEnum.InvalidEmail);
                s.Mail(c[to], subject, c.Body);
                return Empty;
            });
        Map(g, s, "POST", "outages/streetLight", c =>
        {
            var ok = !string.IsNullOrWhiteSpace(c["PoleNumber"]) || !string.IsNullOrWhiteSpace(c["StreetLightLocation"]);
            if (ok) s.Mail((string)s.Data["StreetLightDesk"], "Street light reported", c.Body);
            return new { IsSuccess = ok };
        });
        Map(g, s, "GET", "move/BPEMMessages", c => s.Data["BPEMMessages"]);
        Map(g, s, "GET", "features", c => s.Data["Features"]);
        Map(g, s, "POST", "content/transactions", c => s.Translate(c.Body ?? new JArray(), c.Query("language")));
        Map(g, s, "GET", "visitorgroup/callbackAvailable", c => s.IsOpen("Callback"));
        Map(g, s, "GET", "visitorgroup/webChatAvailable", c => s.IsOpen("WebChat"));
    }
}
