/*
 * Checks that API models survive Newtonsoft.Json. An address keeps its HouseSupplement after a
 * round trip. BadResult maps a numeric Reason to KnownReason, falling back to Unknown for a code
 * the enum does not define.
 */
using Newtonsoft.Json;
using ZaldaNo.Api.Models;
using ZaldaNo.Api.Models.Customers;
using Xunit;

namespace ZaldaNo.Tests.ApiStandIn
{
    public class ModelSlipTests
    {
        [Fact]
        public void HouseSupplementSurvivesJson()
        {
            var items = new ServiceAddressItems("40", "Main St", "Apt 2", "Beacon", "NY", "12508", "40 Main St", "Apt 2");
            Assert.Equal("Apt 2", JsonConvert.DeserializeObject<ServiceAddressItems>(JsonConvert.SerializeObject(items)).HouseSupplement);
        }

        [Theory]
        [InlineData(0x50001u, ReasonCodeEnum.CreateTokenInvalidLogin)]
        [InlineData(12345u, ReasonCodeEnum.Unknown)]
        public void KnownReasonIsUnknownForAnUndefinedCode(uint reason, ReasonCodeEnum known)
        {
            Assert.Equal(known, JsonConvert.DeserializeObject<BadResult>($"{{\"Reason\":{reason}}}").KnownReason);
        }
    }
}
