/*
 * Holds what the server services share: the REST client interface, a JSON round-trip mapper
 * between models and DTOs, a certificate validator pinned to one thumbprint and serial number, and
 * the base class for the services. Derived services call GetListAsync, GetObjectAsync or
 * PostObjectAsync. Each of these resolves the client from the service provider, sends the request,
 * deserializes the response content as the DTO type and maps it to the model type.
 */
namespace CYLATRO.WMS.MobileApp.Data.Providers.Server
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Security.Cryptography.X509Certificates;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core.Data.Providers.Servers;
    using Newtonsoft.Json;

    public interface IHttpRestClient
    {
        Task<Model.MobileServer> TestIpAsync(CancellationToken cancellationToken, string ipAddress);

        Task<string> GetCertificateInfoAsync(CancellationToken cancellationToken, string ipAddress, string authCodePrefix);

        Task<string> AuthorizedAsync(CancellationToken cancellationToken);

        Task<bool> LogoutAsync(CancellationToken cancellationToken);

        Task<string> LoginAsync(CancellationToken cancellationToken, string loginName, string password);

        Task<HttpStringResponse> SendJsonRequestMessageAsync(CancellationToken cancellationToken, string path, HttpMethod method,
            object body = null, RequestParams reqParams = null, Guid? requestId = null, bool compress = false);

        /// <summary>
        /// Drops the cached HttpClient (on memory pressure).
        /// </summary>
        void ClearCache();
    }

    /// <summary>
    /// Maps between models and transfer objects by their property names (a JSON round trip).
    /// </summary>
    public static class DataMapper
    {
        public static T Map<T>(object source)
        {
            // A null source returns default without serializing. Otherwise the object is written
            // to JSON and read back as T, so only members whose names match are filled. For
            // example, a DTO with Key 3 and Name "X" fills Key and Name on T, and members that T
            // lacks are dropped.
            return source is null ? default : JsonConvert.DeserializeObject<T>(JsonConvert.SerializeObject(source));
        }
    }

    /// <summary>
    /// Accepts only the server certificate whose thumbprint and serial number were confirmed when
    /// the server was added.
    /// </summary>
    public class MobileServerCertificateValidator : ICertificateValidator
    {
        private readonly string _thumbprint;
        private readonly string _serialNumber;

        public MobileServerCertificateValidator(string thumbprint, string serialNumber)
        {
            _thumbprint = thumbprint;
            _serialNumber = serialNumber;
        }

        public bool IsValid(X509Certificate2 certificate)
        {
            // A certificate passes only when both values match, ignoring case, so "ab12" equals
            // "AB12". A null certificate is refused.
            return certificate != null
                && string.Equals(certificate.Thumbprint, _thumbprint, StringComparison.OrdinalIgnoreCase)
                && string.Equals(certificate.SerialNumber, _serialNumber, StringComparison.OrdinalIgnoreCase);
        }
    }

    /// <summary>
    /// Base of the services that talk JSON with the mobile server through the app's REST client.
    /// </summary>
    public abstract class RestClientService
    {
        protected RestClientService(CYLATRO.MobileApp.Shared.Core.IServiceProvider serviceProvider)
        {
            ServiceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
        }

        protected CYLATRO.MobileApp.Shared.Core.IServiceProvider ServiceProvider { get; }

        /// <summary>
        /// Looked up anew on every access, so each request uses whatever instance the provider
        /// returns at that moment.
        /// </summary>
        protected IHttpRestClient RestClient => ServiceProvider.GetInstance<IHttpRestClient>();

        protected async Task<List<TModel>> GetListAsync<TModel, TDto>(CancellationToken cancellationToken, string path)
        {
            var dtos = await GetAsync<List<TDto>>(cancellationToken, path).ConfigureAwait(false);
            // A missing or empty response deserializes to null. The fallback then turns that into
            // an empty list, so callers never receive null from this helper.
            return DataMapper.Map<List<TModel>>(dtos) ?? new List<TModel>();
        }

        protected async Task<TModel> GetObjectAsync<TModel, TDto>(CancellationToken cancellationToken, string path)
        {
            var dto = await GetAsync<TDto>(cancellationToken, path).ConfigureAwait(false);
            // Unlike the list helper, this returns null when the response is missing or empty.
            return DataMapper.Map<TModel>(dto);
        }

        protected async Task<TOut> PostObjectAsync<TIn, TInDto, TOut, TOutDto>(CancellationToken cancellationToken, string path,
            TIn model, Guid requestId, bool compress)
        {
            // The model is mapped to the DTO type for the body. The answer is read as TOutDto and
            // then mapped to TOut, so both directions depend on matching property names.
            var body = DataMapper.Map<TInDto>(model);
            var response = await RestClient.SendJsonRequestMessageAsync(cancellationToken, path, HttpMethod.Post, body,
                requestId: requestId, compress: compress).ConfigureAwait(false);
            return DataMapper.Map<TOut>(JsonConvert.DeserializeObject<TOutDto>(response?.Content ?? string.Empty));
        }

        private async Task<T> GetAsync<T>(CancellationToken cancellationToken, string path)
        {
            var response = await RestClient.SendJsonRequestMessageAsync(cancellationToken, path, HttpMethod.Get).ConfigureAwait(false);
            // A null response or empty content yields default(T).
            return JsonConvert.DeserializeObject<T>(response?.Content ?? string.Empty);
        }
    }
}
