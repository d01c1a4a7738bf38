/*
 * Builds the HTTP plumbing for the REST client. A handler factory plugs an optional certificate
 * validator into HttpClientHandler, and a client factory wraps that handler in an HttpClient that
 * has no timeout of its own. An exception handler turns a failed request into
 * ConnectionFailedException with a localized reason. RequestParams carries the URL and validator
 * for a request, and BadAuthRequestResponseContent is the JSON shape of a refused token request.
 */
namespace CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers
{
    using System;
    using System.Net.Http;
    using System.Security.Cryptography.X509Certificates;
    using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
    using CYLATRO.MobileApp.Shared.Core.Localization;
    using Newtonsoft.Json;

    public class HttpStringResponse
    {
        public HttpResponseMessage Message { get; set; }

        public string Content { get; set; }
    }

    public class RequestParams
    {
        public string RequestUrl { get; set; }

        /// <summary>
        /// Checks the server's certificate; null leaves the check to the system.
        /// </summary>
        public ICertificateValidator CertificateValidator { get; set; }
    }

    public interface ICertificateValidator
    {
        bool IsValid(X509Certificate2 certificate);
    }

    /// <summary>
    /// Accepts every certificate, for reading the certificate details of a new server.
    /// </summary>
    public class AllServerCertificateValidator : ICertificateValidator
    {
        public bool IsValid(X509Certificate2 certificate) => true;
    }

    /// <summary>
    /// The error body of a refused token request.
    /// </summary>
    public class BadAuthRequestResponseContent
    {
        /// <summary>
        /// The JSON field names differ from the property names, so these attributes decide what is
        /// read, and a property can be renamed without changing it.
        /// </summary>
        [JsonProperty("error")]
        public string Error { get; set; }

        [JsonProperty("error_description")]
        public string ErrorDescription { get; set; }
    }

    public interface IHttpClientFactory
    {
        HttpClient CreateHttpClient(HttpMessageHandler handler);
    }

    public interface IHttpClientHandlerFactory
    {
        HttpMessageHandler CreateHandler(ICertificateValidator certificateValidator);
    }

    public interface IHttpClientExceptionHandler
    {
        /// <summary>
        /// Gives the exception to throw for a failed request.
        /// </summary>
        Exception HandleException(Exception exception);
    }

    public class HttpClientFactory : IHttpClientFactory
    {
        public HttpClient CreateHttpClient(HttpMessageHandler handler)
        {
            // With an infinite timeout the client never ends a request by time on its own, so a
            // request ends only on an answer, a failure or cancellation.
            return new HttpClient(handler) { Timeout = System.Threading.Timeout.InfiniteTimeSpan };
        }
    }

    public class HttpClientHandlerFactory : IHttpClientHandlerFactory
    {
        public HttpMessageHandler CreateHandler(ICertificateValidator certificateValidator)
        {
            var handler = new HttpClientHandler();
            // With no validator no callback is set, so the handler keeps the platform's own
            // certificate check.
            if (certificateValidator != null)
            {
                // Only the certificate reaches the validator; the chain and the system's errors
                // are dropped, so the validator's answer alone decides.
                handler.ServerCertificateCustomValidationCallback =
                    (message, certificate, chain, errors) => certificateValidator.IsValid(certificate);
            }
            return handler;
        }
    }

    /// <summary>
    /// Turns unreachable servers, timeouts and failed answers into ConnectionFailedException.
    /// </summary>
    public class HttpClientExceptionHandler : IHttpClientExceptionHandler
    {
        private readonly ILocalizationProvider _localizationProvider;

        public HttpClientExceptionHandler(ILocalizationProvider localizationProvider)
        {
            _localizationProvider = localizationProvider;
        }

        public Exception HandleException(Exception exception)
        {
            // OperationCanceledException, which HttpClient also raises as TaskCanceledException
            // for cancelled or timed-out requests, gets the localized timeout text; anything else
            // gives the message of its innermost exception, such as the cause wrapped inside an
            // HttpRequestException.
            var reason = exception is OperationCanceledException
                ? _localizationProvider.Localize("RestClient_Error_Timeout")
                : exception.GetBaseException().Message;
            // The reason fills the first placeholder of the connection-failed text, and the
            // original exception is kept as the inner exception.
            return new ConnectionFailedException(_localizationProvider.Localize("RestClient_Error_ConnectionFailed", reason), exception);
        }
    }
}
