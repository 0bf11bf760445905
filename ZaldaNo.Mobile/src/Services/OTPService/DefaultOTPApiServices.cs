/*
 * Forwards the three one-time-code calls to the OTP client of the backend service: listing the
 * options for an account token, requesting a code for one option, and authorizing with a request
 * token and code. Arguments are passed unchanged, and results or exceptions from the client reach
 * the caller as they are.
 */
using System.Threading.Tasks;
using ZaldaNo.Api.Models.OTP;
using ZaldaNo.Mobile.Services.ZaldaNoClientService;

namespace ZaldaNo.Mobile.Services.OTPService
{
  class DefaultOTPApiServices : IOTPApiService
  {
    private readonly IZaldaNoClientService _backendService;

    public DefaultOTPApiServices(IZaldaNoClientService backendService)
    {
      _backendService = backendService;
    }

    public async Task<CreateAuthorizationResult> CustomerAuthorizationAsync(string requestToken, string code)
    {
      // ConfigureAwait(false) applies only to the continuation inside this method, which just
      // returns the result. The caller's own await still resumes on its own context.
      return await _backendService.Client.OTP.CustomerAuthorizationAsync(requestToken, code ).ConfigureAwait(false);
    }

    public async Task<CreateCodeResult> GetCustomerOtpCodeAsync(string accountToken, string optionId)
    {
      return await _backendService.Client.OTP.GetCustomerOtpCodeAsync(accountToken, optionId).ConfigureAwait(false);
    }

    public async Task<CreateOptionsResult> GetCustomerOtpOptionsAsync(string accountToken)
    {
      return await _backendService.Client.OTP.GetCustomerOtpOptionsAsync(accountToken).ConfigureAwait(false);
    }
  }
}
