/*
 * HTTP client for internal endpoints under one base address, where each method makes a single GET
 * or POST through the GetAsJsonAsync or PostAsJsonAsync extension and returns that task without
 * awaiting it. The POST calls send emails and confirmations, and the GET calls read BPEM messages,
 * features and availability flags. All calls share one HttpClient that is created in the
 * constructor and released in Dispose, so no call should follow disposal.
 */
using System;
using System.Collections.Generic;
using System.Collections.Immutable;
using System.Net.Http;
using System.Threading.Tasks;
using ZaldaNo.Api.Extensions;
using ZaldaNo.Api.Models.Accounts.Activity;
using ZaldaNo.Api.Models.Internal;
using Newtonsoft.Json.Linq;

namespace ZaldaNo.Api
{
    public class ZaldaNoInternalClient : IDisposable
    {
        /// <summary>
        /// Owned by this instance, created once and reused for every request until Dispose.
        /// </summary>
        HttpClient _httpClient;

        /// <summary>
        /// wwwUrl becomes BaseAddress, and each relative path such as "email/otp" is resolved
        /// against it under standard Uri rules. Because of those rules, a base path without a
        /// trailing slash loses its last segment when combined.
        /// </summary>
        public ZaldaNoInternalClient(Uri wwwUrl)
        {
            this._httpClient = new HttpClient();
            _httpClient.BaseAddress = wwwUrl;
        }

        public Task<CreateOTPEmailResult> CreateOTPEmailAsync(CreateOTPEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreateOTPEmailInput, CreateOTPEmailResult>("email/otp", input);
        }

        public Task<CreateChangeEmailEmailResult> CreateChangeEmailEmailAsync(CreateChangeEmailEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreateChangeEmailEmailInput, CreateChangeEmailEmailResult>("email/change-email", input);
        }

        public Task<CreateEmailChangedEmailResult> CreateEmailChangedEmailAsync(CreateEmailChangedEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreateEmailChangedEmailInput, CreateEmailChangedEmailResult>("email/email-changed-email", input);
        }

        public Task<CreatePasswordChangedEmailResult> CreatePasswordChangedEmailAsync(CreatePasswordChangedEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreatePasswordChangedEmailInput, CreatePasswordChangedEmailResult>("email/password-changed-email", input);
        }

        public Task<CreatePaymentConfirmationEmailResult> CreatePaymentConfirmationEmailAsync(CreatePaymentConfirmationEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreatePaymentConfirmationEmailInput, CreatePaymentConfirmationEmailResult>("email/payment-confirmation", input);
        }

        public Task<CreateMoveInEmailResult> SendMoveInConfirmationEmailAsync(CreateMoveInEmailInput input)
        {
            // The move-related confirmations post under the "move/" prefix rather than "email/".
            return this._httpClient.PostAsJsonAsync<CreateMoveInEmailInput, CreateMoveInEmailResult>("move/movein-confirmation", input);
        }

        public Task<CreateMoveOutEmailResult> SendMoveOutConfirmationEmailAsync(CreateMoveOutEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreateMoveOutEmailInput, CreateMoveOutEmailResult>("move/moveout-confirmation", input);
        }

        public Task<CreateTransferEmailResult> SendTransferConfirmationEmailAsync(CreateTransferEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreateTransferEmailInput, CreateTransferEmailResult>("move/transfer-confirmation", input);
        }

        public Task<CreateStreetLightOutageEmailResult> SendStreetLightOutageEmailAsync(CreateStreetLightOutageEmailInput input)
        {
            return this._httpClient.PostAsJsonAsync<CreateStreetLightOutageEmailInput, CreateStreetLightOutageEmailResult>("outages/streetLight", input);
        }

        public Task<List<BPEMMessageResult>> GetBPEMMessagesAsync()
        {
            // The only GET under "move/", and its reply is read as a List<BPEMMessageResult>
            // through GetAsJsonAsync.
            return this._httpClient.GetAsJsonAsync<List<BPEMMessageResult>>("move/BPEMMessages");
        }

        public Task<GetFeaturesResult> GetFeaturesAsync()
        {
            return this._httpClient.GetAsJsonAsync<GetFeaturesResult>("features");
        }

        public Task<List<Transaction>> GetTranslatedAccountTransactionsAsync(List<Transaction> transactions, string language = null)
        {
            // The language goes into the query string as given: "fr" yields
            // content/transactions?language=fr, and the default null yields
            // content/transactions?language= with an empty value. The transaction list is posted,
            // and a list of the same type comes back.
            return _httpClient.PostAsJsonAsync<List<Transaction>, List<Transaction>>($"content/transactions?language={language}", transactions);
        }

        public Task<bool> IsCallbackAvailable()
        {
            // Both availability checks read a bare bool from the reply and send no request body.
            return _httpClient.GetAsJsonAsync<bool>($"visitorgroup/callbackAvailable");
        }
        public Task<bool> IsWebChatAvailable()
        {
            return _httpClient.GetAsJsonAsync<bool>($"visitorgroup/webChatAvailable");
        }

        public void Dispose()
        {
            // Disposes the owned HttpClient, after which this instance cannot make further calls.
            _httpClient.Dispose();
        }
    }
}
