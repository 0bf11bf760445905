using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Accounts.Outage;
using ZaldaNo.Common;
using ZaldaNo.Services.Accounts;

using System;
using System.Collections.Generic;
using System.Collections.Immutable;

namespace ZaldaNo.Api.Models.Accounts
{
    /// <summary>
    /// Full account details returned to the customer: identity, contact data, meters, billing,
    /// payments, programs and outage.
    /// </summary>
    public class AccountResult
    {
        /// <summary>
        /// Account number
        /// 	in: string
        /// 	out: string
        /// </summary>
        public AccountNumber Number { get; }

        /// <summary>
        /// Account check digit
        /// 	in: number
        /// 	out: number
        /// </summary>
        public int CheckDigit { get; }

        /// <summary>
        /// Account holder's name if CommercialIdentityNumber is available Account holder's first and last names otherwise
        /// 	in: number
        /// 	out: number
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Deprecated in V1. Use Full Name
        /// 	in: string
        /// 	out: string
        /// </summary>
        [Obsolete("Deprecated in V1. Use Full Name")]
        public string FirstName { get; }

        /// <summary>
        /// Deprecated in V1. Use Full Name
        /// 	in: string
        /// 	out: string
        /// </summary>
        [Obsolete("Deprecated in V1. Use Full Name")]
        public string LastName { get; }

        /// <summary>
        /// Account holder's active since
        /// 	in: string
        /// 	out: string
        /// </summary>
        public DateTime ServiceSince { get; }

        /// <summary>
        /// Account holder service address street, city and zip
        /// 	in: [#Address]
        /// 	out: [#Address]
        /// </summary>
        public Address ServiceAddress { get; }

        /// <summary>
        /// Indicates account is a Residential Account
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsResidential { get; }

        /// <summary>
        /// Indicates account's service connection is active
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsActive { get; }

        /// <summary>
        /// Indicates account has auto pay enabled
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsAutoPay { get; }

        /// <summary>
        /// Indicates the account sends Notifications to notifi
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsNotifi { get; }

        /// <summary>
        /// 
        /// 	in: [#Address]
        /// 	out: [#Address]
        /// </summary>
        public Address MailingAddress { get; }

        /// <summary>
        /// Indicates account holder's home phone
        /// 	in: string
        /// 	out: string
        /// </summary>
        public PhoneNumber Telephone { get; }

        /// <summary>
        /// Indicates account holder's home phone
        /// 	in: string
        /// 	out: string
        /// </summary>
        public PhoneNumber Phone { get; }

        /// <summary>
        /// Indicates account holder's mobile phone
        /// 	in: string
        /// 	out: string
        /// </summary>
        public PhoneNumber Mobile { get; }

        /// <summary>
        /// Indicates account holder's primary phone
        /// 	in: string
        /// 	out: string
        /// </summary>
        public DefaultPhoneEnum PrimaryPhone { get; }

        /// <summary>
        /// Indicates account's billing method. Null if not a W account.
        /// 	in: string
        /// 	out: string
        /// </summary>
        public BillingMethodEnum? BillingMethod { get; }

        /// <summary>
        /// Indicates account's payment method
        /// 	in: string
        /// 	out: string
        /// </summary>
        public PaymentMethodEnum? PaymentMethod { get; }

        /// <summary>
        /// 
        /// 	in: string
        /// 	out: string
        /// </summary>
        public AccountStatusEnum? Status { get; }

        /// <summary>
        /// Deprecated in V1. Use Contracts.Meters
        /// 	in: [#AccountMeter]
        /// 	out: [#AccountMeter]
        /// </summary>
        [Obsolete("Deprecated in V1. Use Contracts.Meters")]
        public ImmutableList<AccountMeter> Meters { get; }

        /// <summary>
        /// Transaction list for account
        /// 	in: [#Transaction]
        /// 	out: [#Transaction]
        /// </summary>
        public ImmutableList<Transaction> Transactions { get; }

        /// <summary>
        /// Account budget billing information. Null if account budget billing isn't activated
        /// 	in: #AccountBudgetBilling
        /// 	out: #AccountBudgetBilling
        /// </summary>
        public AccountBudgetBilling BudgetBilling { get; }

        /// <summary>
        /// 
        /// 	in: [info]
        /// 	out: [info]
        /// </summary>
        public AccountInstallmentPlan InstallmentPlan { get; }

        /// <summary>
        /// 
        /// 	in: #AccountBill
        /// 	out: #AccountBill
        /// </summary>
        public AccountBill LastBill { get; }

        /// <summary>
        /// Total amount of account dues.
        /// 	in: number
        /// 	out: number
        /// </summary>
        public decimal? Balance { get; }

        /// <summary>
        /// Total Arrears as of yesterday
        /// 	in: decimal
        /// 	out: decimal
        /// </summary>
        public decimal? TotalArrearsAmt { get; }

        /// <summary>
        /// Indicates the last account's payment date
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? LastPaymentDate { get; }

        /// <summary>
        /// 
        /// 	in: string ($money)
        /// 	out: string ($money)
        /// </summary>
        public decimal? LastPaymentAmount { get; }

        /// <summary>
        /// Indicates the account's next bill date. Null if not running on edevs.
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? NextBillDate { get; }

        /// <summary>
        /// Indicates the date for the next meter read
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? NextMeterReadDate { get; }

        /// <summary>
        /// Account good neighbor fund information
        /// 	in: [#AccountGoodNeighborFund]
        /// 	out: [#AccountGoodNeighborFund]
        /// </summary>
        public AccountGoodNeighborFund GoodNeighborFund { get; }

        /// <summary>
        /// Supplier info for customer
        /// 	in: [#AccountSupplier]
        /// 	out: [#AccountSupplier]
        /// </summary>
        public AccountSupplier Supplier { get; }

        /// <summary>
        /// Information about the outage affecting the service address of this account.
        /// 	in: [#OutageResult]
        /// 	out: [#OutageResult]
        /// </summary>
        public OutageResult Outage { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsCDG { get; }

        /// <summary>
        /// 
        /// 	in: [#AccountContract]
        /// 	out: [#AccountContract]
        /// </summary>
        public ImmutableList<AccountContract> Contracts { get; }

        /// <summary>
        /// Customer number, potentially optional and always single digits
        /// 	in: string
        /// 	out: string
        /// </summary>
        public CustomerNumber CustomerNumber { get; }

        /// <summary>
        /// CDG Start Date
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? CDGStartDate { get; }

        /// <summary>
        /// CDG End Date
        /// 	in: string ($date)
        /// 	out: string ($date)
        /// </summary>
        public DateTime? CDGEndDate { get; }

        /// <summary>
        /// 
        /// 	in: [Object]
        /// 	out: [Object]
        /// </summary>
        public ImmutableList<SpecialProgram> EnrolledPrograms { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? IsLNP { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? HasFTN { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? HasGas { get; }

        /// <summary>
        /// 
        /// 	in: boolean
        /// 	out: boolean
        /// </summary>
        public bool? HasElectric { get; }


        /// <summary>
        /// This constructor takes many positional arguments, several of the same type such as the
        /// DateTime? and bool? groups. A change in order still compiles but mixes up values. The
        /// trailing parameters are optional and default to null or Phone.
        /// </summary>
        public AccountResult(
            AccountNumber number,
            int checkDigit,
            string name,
            string firstName,
            string lastName,
            DateTime serviceSince,
            Address serviceAddress,
            bool? isResidential,
            bool? isActive,
            bool? isAutoPay,
            bool? isNotifi,
            Address mailingAddress,
            PhoneNumber telephone,
            BillingMethodEnum? billingMethod,
            PaymentMethodEnum? paymentMethod,
            AccountStatusEnum? status,
            IList<AccountMeter> meters,
            IList<Transaction> transactions,
            AccountBudgetBilling budgetBilling,
            AccountInstallmentPlan installmentPlan,
            AccountBill lastBill,
            decimal? balance,
            decimal? totalArrearsAmt,
            DateTime? lastPaymentDate,
            DateTime? nextBillDate,
            DateTime? nextMeterReadDate,
            AccountGoodNeighborFund goodNeighborFund,
            AccountSupplier supplier,
            OutageResult outage,
            CustomerNumber customerNumber,
            bool? isCdg,
            DateTime? cdgStartDate,
            DateTime? cdgEndDate,
            IList<AccountContract> contracts,
            IList<SpecialProgram> enrolledPrograms,
            decimal? lastPaymentAmount,
            PhoneNumber phone = null,
            PhoneNumber mobile = null,
            DefaultPhoneEnum primaryPhone = DefaultPhoneEnum.Phone,
            bool? isLNP = null,
            bool? hasFTN = null,
            bool? hasGas = null,
            bool? hasElectric = null
        )
        {
            Number = number;
            CheckDigit = checkDigit;
            // The obsolete name parts are still filled, so older clients keep working alongside
            // Name.
            FirstName = firstName;
            LastName = lastName;
            Name = name;
            ServiceSince = serviceSince;
            ServiceAddress = serviceAddress;
            IsResidential = isResidential;
            IsActive = isActive;
            IsAutoPay = isAutoPay;
            IsNotifi = isNotifi;
            MailingAddress = mailingAddress;
            // Telephone comes from a required argument; Phone and Mobile come from the optional
            // ones below.
            Telephone = telephone;
            BillingMethod = billingMethod;
            PaymentMethod = paymentMethod;
            Status = status;
            // Each list is copied into an immutable list, and null becomes empty, so none of these
            // collections is ever null.
            Meters = meters?.ToImmutableList() ?? new List<AccountMeter>().ToImmutableList();
            Transactions = transactions?.ToImmutableList() ?? new List<Transaction>().ToImmutableList();
            // Budget billing, installment plan, last bill, supplier and outage stay null when not
            // provided.
            BudgetBilling = budgetBilling;
            InstallmentPlan = installmentPlan;
            LastBill = lastBill;
            Balance = balance;
            TotalArrearsAmt = totalArrearsAmt;
            LastPaymentDate = lastPaymentDate;
            NextBillDate = nextBillDate;
            NextMeterReadDate = nextMeterReadDate;
            GoodNeighborFund = goodNeighborFund;
            Supplier = supplier;
            Outage = outage;
            CustomerNumber = customerNumber;
            // isCdg feeds IsCDG. The CDG dates are independent and may be set or null regardless
            // of the flag.
            IsCDG = isCdg;
            CDGStartDate = cdgStartDate;
            CDGEndDate = cdgEndDate;
            Contracts = contracts?.ToImmutableList() ?? new List<AccountContract>().ToImmutableList();
            EnrolledPrograms = enrolledPrograms?.ToImmutableList() ?? new List<SpecialProgram>().ToImmutableList();
            LastPaymentAmount = lastPaymentAmount;
            Phone = phone;
            Mobile = mobile;
            // Defaults to Phone when the caller gives no primary phone.
            PrimaryPhone = primaryPhone;
            IsLNP = isLNP;
            HasFTN = hasFTN;
            HasGas = hasGas;
            HasElectric = hasElectric;
        }
    }
}
