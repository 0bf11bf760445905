/*
 * Pins down how the shared value types parse, display and read and write JSON, and how their enums
 * are handled. The Holder class gives Newtonsoft.Json one property of each type to write and read.
 * The round-trip and error cases therefore exercise the converters attached to these types.
 */
using Newtonsoft.Json;
using ZaldaNo.Common;
using ZaldaNo.Common.Features;
using Xunit;

namespace ZaldaNo.Tests
{
    public class CommonValueTests
    {
        /// <summary>
        /// OptionalFeature is nullable, which checks that the enum converter also handles nullable
        /// fields and leaves them null when absent.
        /// </summary>
        class Holder
        {
            public AccountNumber Account { get; set; }
            public CustomerNumber Customer { get; set; }
            public PhoneNumber Phone { get; set; }
            public FeatureKeysEnum Feature { get; set; }
            public FeatureKeysEnum? OptionalFeature { get; set; }
        }

        /// <summary>
        /// Ten digits are accepted and get their check digit computed, 5 here. An eleventh digit or
        /// dashed suffix must equal that digit, so 4 is refused. Letters and nine digits are
        /// refused. The stored Number leaves the check digit out.
        /// </summary>
        [Theory]
        [InlineData("1111111111", true)]
        [InlineData("11111111115", true)]
        [InlineData("11111111114", false)]
        [InlineData("1111-1111-11-5", true)]
        [InlineData("1111-1111-11-4", false)]
        [InlineData("11111a1111", false)]
        [InlineData("111111111", false)]
        public void AccountNumberParsingChecksItsCheckDigit(string text, bool valid)
        {
            Assert.Equal(valid, AccountNumber.TryCreateAccountNumber(text, out var number));
            if (valid)
            {
                Assert.Equal("1111111111", number.Number);
                Assert.Equal(5, number.CheckDigit);
                Assert.Equal("1111-1111-11-5", number.DisplayWithCheckDigit);
            }
        }

        /// <summary>
        /// Exactly nine digits are accepted; eight digits, a letter or a leading minus sign are
        /// refused.
        /// </summary>
        [Theory]
        [InlineData("123456789", true)]
        [InlineData("12345678", false)]
        [InlineData("12345678a", false)]
        [InlineData("-12345678", false)]
        public void CustomerNumberParsing(string text, bool valid)
        {
            Assert.Equal(valid, CustomerNumber.TryCreateCustomerNumber(text, out _));
        }

        /// <summary>
        /// Plain, dashed and bracketed forms all parse to the same display form; a space-separated
        /// form and nine digits are refused.
        /// </summary>
        [Theory]
        [InlineData("5551234567", true)]
        [InlineData("555-123-4567", true)]
        [InlineData("(555) 123-4567", true)]
        [InlineData("555 123 4567", false)]
        [InlineData("555123456", false)]
        public void PhoneNumberParsing(string text, bool valid)
        {
            Assert.Equal(valid, PhoneNumber.TryCreatePhoneNumber(text, out var phone));
            if (valid)
            {
                Assert.Equal("(555) 123-4567", phone.Display);
            }
        }

        [Fact]
        public void ValuesRoundTripThroughJson()
        {
            // SafeCreateAccountNumber takes the dashed form without a check digit and yields the
            // same ten digits as the plain form.
            var holder = new Holder
            {
                Account = AccountNumber.SafeCreateAccountNumber("1111-1111-11"),
                Customer = CustomerNumber.SafeCreateCustomerNumber("123456789"),
                Phone = PhoneNumber.SafeCreatePhoneNumber("(555) 123-4567"),
                Feature = FeatureKeysEnum.AccountAssociation,
            };

            // Values are written as bare digit strings and the enum by name, and they read back
            // equal.
            var json = JsonConvert.SerializeObject(holder);
            Assert.Contains("\"Account\":\"1111111111\"", json);
            Assert.Contains("\"Customer\":\"123456789\"", json);
            Assert.Contains("\"Phone\":\"5551234567\"", json);
            Assert.Contains("\"Feature\":\"AccountAssociation\"", json);

            var back = JsonConvert.DeserializeObject<Holder>(json);
            Assert.Equal(holder.Account, back.Account);
            Assert.Equal(holder.Customer, back.Customer);
            Assert.Equal(holder.Phone, back.Phone);
            Assert.Equal(FeatureKeysEnum.AccountAssociation, back.Feature);
            Assert.Null(back.OptionalFeature);
        }

        [Fact]
        public void PhoneNumberThatIsNotOneReadsAsNullAndAMaskKeepsItsShape()
        {
            // Unparseable phone text reads as null instead of failing deserialization, and a
            // masked number keeps only its visible digits, 4567, as Number.
            var back = JsonConvert.DeserializeObject<Holder>("{\"Phone\":\"not a phone\"}");
            Assert.Null(back.Phone);
            back = JsonConvert.DeserializeObject<Holder>("{\"Phone\":\"(***) ***-4567\"}");
            Assert.Equal("4567", back.Phone.Number);
        }

        [Theory]
        [InlineData("\"AccountAssociation\"", FeatureKeysEnum.AccountAssociation)]
        [InlineData("1", FeatureKeysEnum.AccountAssociation)]
        [InlineData("\"SomeFutureFeature\"", FeatureKeysEnum.UnknownValue)]
        [InlineData("9999", FeatureKeysEnum.UnknownValue)]
        public void DefaultEnumConverterMapsUnknownValues(string value, FeatureKeysEnum expected)
        {
            // The same token feeds both fields: a known name or number maps to its member, and an
            // unknown name or out-of-range number maps to UnknownValue, for the nullable field as
            // well.
            var back = JsonConvert.DeserializeObject<Holder>("{\"Feature\":" + value + ",\"OptionalFeature\":" + value + "}");
            Assert.Equal(expected, back.Feature);
            Assert.Equal(expected, back.OptionalFeature);
        }

        /// <summary>
        /// GetDescription yields the display text for a transaction type, here "Fee" for Fee.
        /// </summary>
        [Fact]
        public void FeeTransactionIsDescribedAsAFee() =>
            Assert.Equal("Fee", ZaldaNo.Common.Helpers.CommonEnumHelpers.GetDescription(ZaldaNo.Api.Models.Accounts.Activity.TransactionTypeEnum.Fee));
    }
}
