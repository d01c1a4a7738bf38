/*
 * Adapts a shared base HTTP client to the WMS mobile server. Each JSON request gets bearer token,
 * client language and optional port headers, and its body is serialized and optionally gzipped
 * before the message goes to the base send method. Overridden members supply the connection
 * timeout and per-server request parameters, and they react to response headers and to 400, 401
 * and 403 responses, mostly by updating the stored token and server version in ISettingsData or by
 * throwing localized exceptions. Public methods for the connection test, certificate query, login,
 * authorization check and logout build on the JSON path or on the base sender directly.
 */
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
using CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers;
using CYLATRO.MobileApp.Shared.Core.Localization;
using CYLATRO.MobileApp.Shared.Core.Logging;
using CYLATRO.WMS.MobileApp.Model;
using CYLATRO.WMS.MobileApp.Model.AutoStore;
using CYLATRO.WMS.MobileApp.Service;
using CYLATRO.WMS.Mobile.Contracts.TransferObjects;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace CYLATRO.WMS.MobileApp.Data.Providers.Server
{
	public class HttpRestClient : CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers.HttpRestClient, IHttpRestClient
	{
		private readonly ILocalizationProvider _localizationProvider;
		private readonly ISettingsData _settingsData;
        private readonly ILogger _logger;
        private readonly IApplicationInfo _applicationInfo;
        private readonly IAutoStoreState _autoStoreState;

        public HttpRestClient(
			CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers.IHttpClientFactory httpClientFactory,
			CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers.IHttpClientHandlerFactory httpClientHandlerFactory,
			CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers.IHttpClientExceptionHandler exceptionHandler,
			ISettingsData settingsData,
			ILocalizationProvider localizationProvider,
			ILogger logger,
			IApplicationInfo applicationInfo,
            IAutoStoreState autoStoreState
			) : base(httpClientFactory, httpClientHandlerFactory, exceptionHandler, settingsData, localizationProvider, logger, applicationInfo)
		{
			_localizationProvider = localizationProvider ?? throw new ArgumentNullException(nameof(localizationProvider));
			_settingsData = settingsData ?? throw new ArgumentNullException(nameof(settingsData));
            _logger = logger ?? throw new ArgumentNullException(nameof(logger));
            _applicationInfo = applicationInfo ?? throw new ArgumentNullException(nameof(applicationInfo));
            _autoStoreState = autoStoreState ?? throw new ArgumentNullException(nameof(autoStoreState));
        }

		/// <summary>
		/// Builds the message and defers to base.SendRequestMessageAsync, passing the serialized
		/// JSON along as well. Cancellation is checked before building and again before sending, so
		/// a token cancelled during serialization or compression stops the call before the base
		/// send.
		/// </summary>
		public override async Task<HttpStringResponse> SendJsonRequestMessageAsync(CancellationToken cancellationToken, string path, HttpMethod method, object body = null, RequestParams reqParams = null, Guid? requestId = null, bool compress = false)
		{
			cancellationToken.ThrowIfCancellationRequested();

			var httpRequestMessage = new HttpRequestMessage(method, path);

			// Authorization and ClientLanguage are added together and only when the current server
			// holds a non-empty token, so an unauthenticated request carries no language header
			// either.
			if (!string.IsNullOrEmpty(_settingsData.CurrentMobileServer?.Token))
			{
				httpRequestMessage.Headers.Add("Authorization", $"bearer {_settingsData.CurrentMobileServer?.Token}");
				httpRequestMessage.Headers.Add("ClientLanguage", System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
			}

			// Independent of the token, so the port id is sent whenever the port state has one,
			// even before login.
			if (_autoStoreState.HasPortId)
			{
				httpRequestMessage.Headers.Add("AutoStorePortId", $"{_autoStoreState.PortId}");
			}

			string serializedObject = null;
			if (body != null)
			{
				serializedObject = JsonConvert.SerializeObject(body);

				if (string.IsNullOrEmpty(serializedObject))
				{
					throw new InvalidOperationException($"HttpRestClient.SendJsonRequestMessageAsync: serializedObject is null or empty");
				}

				// With compress set, the JSON string goes out as bytes from CompressService. The
				// content type stays application/json, and the gzip content encoding marks the
				// body as compressed.
				if (compress)
				{
					var byteArrayContent = new ByteArrayContent(CompressService.Compress(serializedObject));
					byteArrayContent.Headers.ContentType = new MediaTypeHeaderValue("application/json");
					byteArrayContent.Headers.ContentEncoding.Add("gzip");
					httpRequestMessage.Content = byteArrayContent;
				}
				else
				{
					httpRequestMessage.Content = new StringContent(serializedObject, Encoding.UTF8, "application/json");
				}
			}

			cancellationToken.ThrowIfCancellationRequested();
			return await base.SendRequestMessageAsync(cancellationToken, httpRequestMessage, reqParams, serializedObject, requestId);
		}

		protected override int GetConnectionTimeout()
		{
			return _settingsData.ConnectionTimeout;
		}

		/// <summary>
		/// A missing server or an empty URL raises a localized ConnectionFailedException. Otherwise
		/// the URL is normalized by CompleteRequestUrl, and a validator bound to the stored
		/// thumbprint and serial number is attached only when the server has certificate info.
		/// </summary>
		protected override RequestParams CreateRequestParams()
		{
			var currentMobileServer = _settingsData.CurrentMobileServer;
			if (currentMobileServer == null)
			{
				throw new ConnectionFailedException(_localizationProvider.Localize("no_current_server"));
			}

			var requestUrl = currentMobileServer.Url;
			if (string.IsNullOrEmpty(requestUrl))
			{
				throw new ConnectionFailedException(_localizationProvider.Localize("url_not_nullable"));
			}

			var requestParams = new RequestParams
			{
				RequestUrl = CompleteRequestUrl(requestUrl),
			};

			if (currentMobileServer.HasCertificateInfo())
			{
				requestParams.CertificateValidator = new MobileServerCertificateValidator(currentMobileServer.CertificateThumbprint, currentMobileServer.CertificateSerialNumber);
			}

			return requestParams;
		}

		protected override void CheckResponseHeaders(HttpResponseHeaders headers)
		{
			CheckForOldMobileServer(headers);
		}
		protected override void ReadValuesFromResponseMessageHeaders(HttpResponseHeaders headers, RequestParams reqParams)
		{
			ReadNewTokenFromResponseMessageHeaders(headers);
		}

		/// <summary>
		/// A body that deserializes to null, such as an empty one, gives a plain 'Forbidden'
		/// message. Otherwise the text is localized by the server's Index with its Description as
		/// fallback, and Content and Index are copied onto the exception.
		/// </summary>
		protected override void HandleForbiddenResponse(HttpResponseMessage responseMessage, string responseContent)
		{
			var responseData = JsonConvert.DeserializeObject<MobileForbiddenContentDto>(responseContent);
			if (responseData is null)
			{
				throw new ForbiddenContentException("Forbidden");
			}

			throw new ForbiddenContentException(_localizationProvider.LocalizeServerWithDefault(responseData.Index, responseData.Description))
			{
				Content = responseData.Content,
				Index = responseData.Index
			};
		}

		/// <summary>
		/// Clearing the token before throwing means later JSON requests are sent without
		/// Authorization and ClientLanguage headers until a new token is stored.
		/// </summary>
		protected override void HandleUnauthorizedResponse(HttpResponseMessage responseMessage, string responseContent)
		{
			_logger.Log($"HttpRestClient.HandleUnauthorizedResponse SetCurrentMobileServerToken(null)");
			_settingsData.SetCurrentMobileServerToken(null);
			throw new UnauthorizedException();
		}
		/// <summary>
		/// Order matters. The ServerVersion header is stored first. An ErrorMessage header then
		/// wins, because HandleBadRequestResponseWithHeader always throws. Only without that header
		/// is the body parsed, and the base handling runs only if neither step throws.
		/// </summary>
		protected override void HandleBadRequestResponse(HttpResponseMessage responseMessage, string responseContent)
		{
			var errorMessage = GetResponseHeaderValue(responseMessage, "ErrorMessage");
			if (responseMessage.Headers.TryGetValues("ServerVersion", out var serverVersions))
			{
				_settingsData.SetCurrentMobileServerVersion(serverVersions.FirstOrDefault());
			}
			if (!string.IsNullOrEmpty(errorMessage))
			{
				HandleBadRequestResponseWithHeader(responseMessage, errorMessage);
			}
			if (!string.IsNullOrEmpty(responseContent))
			{
				HandleBadRequestResponseWithContent(responseMessage, responseContent);
			}

			base.HandleBadRequestResponse(responseMessage, responseContent);
		}
        #region [IHttpRestClient]

        public async Task<MobileServer> TestIpAsync(CancellationToken cancellationToken, string ipAddress)
		{
			var reqParams = new RequestParams
			{
				RequestUrl = CompleteRequestUrl(ipAddress)
			};
			var requestResult = await SendJsonRequestMessageAsync(cancellationToken, "connection", HttpMethod.Get, reqParams: reqParams);
			if (requestResult == null || requestResult.Message?.StatusCode != HttpStatusCode.OK)
			{
				return null;
			}

			var serverInfo = new MobileServer
			{
				Url = reqParams.RequestUrl
			};

			if (requestResult.Message.Headers.TryGetValues("ServerVersion", out var serverVersions))
			{
				serverInfo.Version = serverVersions.FirstOrDefault();
			}

			return serverInfo;
		}

		/// <summary>
		/// Swaps in AllServerCertificateValidator for the stored-thumbprint check and calls the
		/// base sender directly, so no authorization, language or port headers are added. The raw
		/// response content is returned.
		/// </summary>
		public async Task<string> GetCertificateInfoAsync(CancellationToken cancellationToken, string ipAddress, string authCodePrefix)
		{
			var reqParams = new RequestParams
			{
				RequestUrl = CompleteRequestUrl(ipAddress),
				CertificateValidator = new AllServerCertificateValidator()
			};
			var requestUrl = $"certificate?authcodeprefix={authCodePrefix}";

			var requestMessage = new HttpRequestMessage(HttpMethod.Get, requestUrl);

			var requestResult = await SendRequestMessageAsync(cancellationToken, requestMessage, reqParams);
			return requestResult.Content;
		}

		/// <summary>
		/// A missing token is only logged and the request is still sent. On 200 the server version
		/// is stored and the body is returned; any other status yields null.
		/// </summary>
		public async Task<string> AuthorizedAsync(CancellationToken cancellationToken)
		{
			if (string.IsNullOrEmpty(_settingsData.CurrentMobileServer?.Token))
            {
				_logger.Log($"Authorized-Request without token");
			}

			var requestResult = await SendJsonRequestMessageAsync(cancellationToken, "authorized", HttpMethod.Get);
			if (requestResult?.Message?.StatusCode == HttpStatusCode.OK)
			{
				ReadServerVersionFromResponseMessageHeaders(requestResult?.Message?.Headers);
				return requestResult.Content;
			}

			return null;
		}

		/// <summary>
		/// The stored token is cleared only after the server answers 200; on other statuses it is
		/// kept and false is returned.
		/// </summary>
		public async Task<bool> LogoutAsync(CancellationToken cancellationToken)
		{
			var requestResult = await SendJsonRequestMessageAsync(cancellationToken, "logout", HttpMethod.Get);
			if (requestResult?.Message?.StatusCode == HttpStatusCode.OK)
			{
				_logger.Log($"HttpRestClient.LogoutAsync SetCurrentMobileServerToken(null)");
				_settingsData.SetCurrentMobileServerToken(null);
				return true;
			}

			return false;
		}

		/// <summary>
		/// Posts form-encoded password-grant credentials plus device details through the base
		/// sender, bypassing the JSON header logic. Only a 200 reaches
		/// HandleSuccessfulLoginResponse; other statuses return null.
		/// </summary>
		public async Task<string> LoginAsync(CancellationToken cancellationToken, string loginName, string password)
		{
			cancellationToken.ThrowIfCancellationRequested();

			HttpRequestMessage request = new HttpRequestMessage(HttpMethod.Post, "token");
			request.Headers.Add("ContentType", "x-form-urlencoded");
			request.Content = new FormUrlEncodedContent(new[]
			{
				new KeyValuePair<string, string>("grant_type", "password"),
				new KeyValuePair<string, string>("username", loginName),
				new KeyValuePair<string, string>("password", password),
				new KeyValuePair<string, string>("appversion", _applicationInfo.GetTechnicalVersion()),
				new KeyValuePair<string, string>("platform", _applicationInfo.GetPlatform()),
				new KeyValuePair<string, string>("osversion", _applicationInfo.GetOsVersion()),
				new KeyValuePair<string, string>("deviceinfo", _applicationInfo.GetDeviceInfo()),
				new KeyValuePair<string, string>("devicename", _applicationInfo.GetDeviceName()),
				new KeyValuePair<string, string>("macAdress", _applicationInfo.GetDeviceIdentifier()),
			});

			var response = await SendRequestMessageAsync(cancellationToken, request);
			cancellationToken.ThrowIfCancellationRequested();

			if (response.Message.StatusCode == HttpStatusCode.OK)
			{
				return HandleSuccessfulLoginResponse(loginName, response);
			}

			return null;
		}
		#endregion

		#region [Helper]

		private string CompleteRequestUrl(string value)
		{
			var output = value;

			if (!output.StartsWith("http://") && !output.StartsWith("https://"))
			{
				output = "http://" + output;
			}

			if (!output.EndsWith("/"))
			{
				output += "/";
			}

			return output;
		}

		/// <summary>
		/// Parse failures are logged and swallowed, and empty localized text throws nothing.
		/// Control then returns to HandleBadRequestResponse and falls through to the base handling.
		/// </summary>
		private void HandleBadRequestResponseWithContent(HttpResponseMessage responseMessage, string responseContent)
		{
			string errorText = null;
			try
			{
				var errorData = JsonConvert.DeserializeObject<BadAuthRequestResponseContent>(responseContent);
				var errorCode = errorData?.Error;
				var errorArguments = GetResponseHeaderValues(responseMessage, "ErrorArguments");
				errorText = _localizationProvider.LocalizeServerWithDefault(errorCode, errorData?.ErrorDescription, errorArguments);
			}
			catch (Exception ex)
			{
				_logger.Log(ex, $"Error parsing BadRequest response");
			}
			if (!string.IsNullOrEmpty(errorText))
			{
				throw new DataProviderException(errorText);
			}
		}

		/// <summary>
		/// Always throws. The ErrorId header selects the localized text, the ErrorMessage header is
		/// the fallback, and ErrorId is kept on the exception.
		/// </summary>
		private void HandleBadRequestResponseWithHeader(HttpResponseMessage responseMessage, string errorMessage)
		{
			var errorId = GetResponseHeaderValue(responseMessage, "ErrorId");
			var errorArguments = GetResponseHeaderValues(responseMessage, "ErrorArguments");
			throw new DataProviderException(
				_localizationProvider.LocalizeServerWithDefault(errorId, errorMessage, errorArguments))
			{
				ErrorId = errorId
			};
		}

		/// <summary>
		/// Flattens all values of the header, splitting each on commas and trimming the parts.
		/// Values 'a, b' and 'c' give ['a','b','c']. A missing header gives an empty array, not
		/// null.
		/// </summary>
		private string[] GetResponseHeaderValues(HttpResponseMessage responseMessage, string key)
		{
			if (!(responseMessage.Headers?.TryGetValues(key, out var values) ?? false) || values == null)
			{
				return new string[0];
			}

			return values.SelectMany(v => v.Split(',').Select(i => i.Trim())).ToArray();
		}

		private string GetResponseHeaderValue(HttpResponseMessage responseMessage, string key)
		{
			if (!(responseMessage.Headers?.TryGetValues(key, out var values) ?? false) || values == null)
			{
				return null;
			}

			return values.FirstOrDefault();
		}

		/// <summary>
		/// An empty NewToken value is ignored, so an existing token is not replaced with an empty
		/// one.
		/// </summary>
		private void ReadNewTokenFromResponseMessageHeaders(HttpResponseHeaders headers)
		{
			if (headers.TryGetValues("NewToken", out var newTokens))
			{
				var newToken = newTokens.FirstOrDefault();
				if (!string.IsNullOrEmpty(newToken))
				{
					_settingsData.SetCurrentMobileServerToken(newToken);
				}
			}
		}

		private void ReadServerVersionFromResponseMessageHeaders(HttpResponseHeaders headers)
		{
			if (headers == null)
			{
				return;
			}

			if (headers.TryGetValues("ServerVersion", out var serverVersions))
			{
				_settingsData.SetCurrentMobileServerVersion(serverVersions.FirstOrDefault());
			}
		}

		/// <summary>
		/// Throws a localized ConnectionFailedException when the first Server header contains the
		/// marker string; responses without a Server header pass.
		/// </summary>
		private void CheckForOldMobileServer(HttpResponseHeaders headers)
		{
			if(headers == null)
			{
				return;
			}
			if(headers.TryGetValues("Server", out var serverHeaders))
			{
				var serverHeader = serverHeaders.FirstOrDefault();
				if(serverHeader != null && serverHeader.Contains("RedCoronaEmbedded"))
				{
					throw new ConnectionFailedException(_localizationProvider.Localize("RestClient_Error_OldServer"));
				}
			}
		}

		/// <summary>
		/// Both access_token and session_info must be non-empty, or DataProviderException is
		/// thrown. Only after that check are the token, last login name and server version stored,
		/// so a rejected response leaves settings as they were.
		/// </summary>
		private string HandleSuccessfulLoginResponse(string loginName, HttpStringResponse response)
		{
			var jsonContent = JsonConvert.DeserializeObject<dynamic>(response.Content);
			if (jsonContent == null)
			{
				throw new DataProviderException("Missing access_token and session_info");
			}

			var accessToken = (string)jsonContent["access_token"];
			var sessionInfo = (string)jsonContent["session_info"];
			if (string.IsNullOrEmpty(accessToken) || string.IsNullOrEmpty(sessionInfo))
			{
				throw new DataProviderException("Missing access_token or session_info");
			}

			_settingsData.SetCurrentMobileServerToken(accessToken);
			_settingsData.SetCurrentMobileServerLastLoginUserName(loginName);
			ReadServerVersionFromResponseMessageHeaders(response?.Message?.Headers);

			return sessionInfo;
		}
        #endregion
    }
}
