/*
 * Builds one shared HttpClient with a JSON Accept header, a versioned base address and a bearer
 * token, then hands itself to each sub-client. Every sub-client works through that shared client.
 * AuthorizationGuardAsync runs a request and records when it succeeded. On a 401 it refreshes the
 * tokens once and retries, but only if a refresh token exists and the last success was under two
 * hours ago. Changing the version replaces the HttpClient but keeps its Authorization header.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Threading.Tasks;

using ZaldaNo.Api.Internal;
using ZaldaNo.Api.Models.Auth;

namespace ZaldaNo.Api
{
	public class ZaldaNoClient : IDisposable, IZaldaNoClient
	{
		private bool disposedValue = false;
		private string _refreshToken;
		private Uri _apiUrl;
		private DateTime? _lastApiCall;

		public IAccountsClient Accounts { get; }

		public IUsersClient Users { get; }

		public IAuthClient Auth { get; }

		public IVisitorGroupClient VisitorGroup { get; }

		public IContentClient Content { get; }

		public IOutagesClient Outages { get; }

		public IPaymentClient Payment { get; }

		public IStopServiceClient StopService { get; }

		public IPremisesClient PremisesClient { get; }

		public IStartServiceClient StartServiceClient { get; }

		internal HttpClient HttpClient { get; private set; }

		public ICustomersClient Customers { get; }

		public ITransferServiceClient TransferServiceClient { get; }

		public IOtpClient OTP { get; }

		public ZaldaNoClient(Uri apiUrl) : this(apiUrl, ApiVersionEnum.V1) { }

		public ZaldaNoClient(Uri apiUrl, ApiVersionEnum apiVersion, string accessToken = null)
		{
			// The URL must be stored first because SetApiVersion derives the base address from it.
			this._apiUrl = apiUrl;

			SetApiVersion(apiVersion);

			// This has to run after SetApiVersion, since HttpClient is null until that call
			// creates it.
			SetAuthenticationToken(accessToken, null);

			this.Accounts = new AccountsClient(this);
			this.Users = new UsersClient(this);
			this.Auth = new AuthClient(this);
			this.Content = new ContentClient(this);
			this.Outages = new OutagesClient(this);
			this.OTP = new OtpClient(this);
			this.Customers = new CustomersClient(this);
			this.VisitorGroup = new VisitorGroupClient(this);
			this.Payment = new PaymentClient(this);
			this.StopService = new StopServiceClient(this);
			this.PremisesClient = new PremisesClient(this);
			this.StartServiceClient = new StartServiceClient(this);
			this.TransferServiceClient = new TransferServiceClient(this);
		}

		public void SetApiVersion(ApiVersionEnum apiVersion)
		{
			string version;
			switch (apiVersion)
			{
				case ApiVersionEnum.V1:
					version = "v1/";
					break;
				case ApiVersionEnum.V2:
				// Any unlisted enum value is treated as v2.
				default:
					version = "v2/";
					break;
			}

			var oldClient = HttpClient;

			// A fresh client has no default headers, so a bearer token set earlier is carried over.
			HttpClient = new HttpClient();
			HttpClient.DefaultRequestHeaders.Accept.Add(new MediaTypeWithQualityHeaderValue("application/json"));
			HttpClient.DefaultRequestHeaders.Authorization = oldClient?.DefaultRequestHeaders.Authorization;
			HttpClient.BaseAddress = new Uri(_apiUrl, version);

			// The old client is disposed only after its Authorization header has been copied to
			// the new one.
			oldClient?.Dispose();
		}

		internal void SetAuthenticationToken(string accessToken, string refreshToken)
		{
			HttpClient.DefaultRequestHeaders.Authorization = new AuthenticationHeaderValue("Bearer", accessToken);
			_refreshToken = refreshToken;
		}

		internal async Task<TOut> AuthorizationGuardAsync<TOut>(Func<Task<TOut>> asyncAction)
		{
			try
			{
				var result = await asyncAction().ConfigureAwait(false);
				// Only a successful first attempt updates this timestamp; a successful retry does
				// not.
				_lastApiCall = DateTime.Now;
				return result;
			}
			catch (BadResponseException ex) when (ex.StatusCode == HttpStatusCode.Unauthorized)
			{
				// If the last success was at 10:00 and a 401 arrives at 11:30, 1.5 hours is under
				// 2, so the token is refreshed. At 12:30, or with no earlier success at all, the
				// exception is rethrown.
				if (!string.IsNullOrWhiteSpace(_refreshToken) && _lastApiCall.HasValue
					&& (DateTime.Now - _lastApiCall.Value).TotalHours < 2)
				{
					var newToken = await Auth.UpdateTokenAsync(new UpdateTokenInput(_refreshToken)).ConfigureAwait(false);
					SetAuthenticationToken(newToken.AccessToken, newToken.RefreshToken);
					// The action is retried only once, so a second 401 reaches the caller.
					return await asyncAction().ConfigureAwait(false);
				}
				else
				{
					throw;
				}
			}
		}

		#region IDisposable Support
		protected virtual void Dispose(bool disposing)
		{
			if (!disposedValue)
			{
				if (disposing)
				{
					HttpClient.Dispose();
				}

				// Setting this flag makes any later Dispose call do nothing.
				disposedValue = true;
			}
		}

		#endregion

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
	}
}
