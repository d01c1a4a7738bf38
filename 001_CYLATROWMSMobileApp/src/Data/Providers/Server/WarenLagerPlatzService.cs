namespace CYLATRO.WMS.MobileApp.Data.Providers.Server
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.WMS.Mobile.Contracts.TransferObjects.Artikel;
    using CYLATRO.WMS.MobileApp.Domain;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.WarenLagerPlatz;
    using CYLATRO.WMS.MobileApp.Service.Requests;
    using Newtonsoft.Json;

    /// <summary>
    /// The server's storage places.
    /// </summary>
    public class WarenLagerPlatzService : RestClientService
    {
        public WarenLagerPlatzService(CYLATRO.WMS.MobileApp.Service.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        /// <summary>
        /// The storage place of that name; an unknown name fails with the server's message.
        /// </summary>
        public Task<WarenLagerPlatz> GetByNameAsync(CancellationToken cancellationToken, string name)
        {
            return GetObjectAsync<WarenLagerPlatz, WarenLagerPlatz>(cancellationToken, "lagerplaetze?name=" + Uri.EscapeDataString(name));
        }
    }

    /// <summary>
    /// The articles on the storage place PlatzId, all of them or those matching Keyword.
    /// </summary>
    public class GetAllArtikelAufWarenLagerPlatzServiceRequest : ServiceRequest, IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest
    {
        private readonly IHttpRestClient _restClient;

        public GetAllArtikelAufWarenLagerPlatzServiceRequest(IHttpRestClient restClient)
        {
            _restClient = restClient;
        }

        public int PlatzId { get; set; }

        public string Keyword { get; set; }

        public async Task<List<ArtikelAufPlatzMitMhdChargen>> LoadAsync(CancellationToken cancellationToken)
        {
            var path = $"lagerplaetze/{PlatzId}/artikel" + (Keyword == null ? string.Empty : "?keyword=" + Uri.EscapeDataString(Keyword));
            var response = await _restClient.SendJsonRequestMessageAsync(cancellationToken, path, System.Net.Http.HttpMethod.Get).ConfigureAwait(false);
            return JsonConvert.DeserializeObject<List<ArtikelAufPlatzMitMhdChargen>>(response?.Content ?? string.Empty) ?? new List<ArtikelAufPlatzMitMhdChargen>();
        }
    }

    /// <summary>
    /// The articles on the storage place PlatzId by condition, with their return details.
    /// </summary>
    public class GetAllArtikelWithZustandAufWarenLagerPlatzServiceRequest : ServiceRequest, Service.IArtikelAufPlatzMitMhdChargenServiceListRequest<ArtikelWithZustandAufWarenLagerPlatzItem>
    {
        private readonly IHttpRestClient _restClient;

        public GetAllArtikelWithZustandAufWarenLagerPlatzServiceRequest(IHttpRestClient restClient)
        {
            _restClient = restClient;
        }

        public int PlatzId { get; set; }

        public async Task<List<ArtikelWithZustandAufWarenLagerPlatzItem>> LoadAsync(CancellationToken cancellationToken)
        {
            var response = await _restClient.SendJsonRequestMessageAsync(cancellationToken, $"lagerplaetze/{PlatzId}/artikelzustand", System.Net.Http.HttpMethod.Get).ConfigureAwait(false);
            var dtos = JsonConvert.DeserializeObject<List<MobileArtikelWithZustandAufWarenLagerPlatzItemDto>>(response?.Content ?? string.Empty);
            return dtos?.Select(ToModel).ToList() ?? new List<ArtikelWithZustandAufWarenLagerPlatzItem>();
        }

        /// <summary>
        /// Maps the item and, as items of the same type, its children.
        /// </summary>
        private static ArtikelWithZustandAufWarenLagerPlatzItem ToModel(MobileArtikelWithZustandAufWarenLagerPlatzItemDto dto)
        {
            var item = DataMapper.Map<ArtikelWithZustandAufWarenLagerPlatzItem>(dto);
            item.Children = dto.Children.Select(ToModel).ToList<ArtikelAufPlatzMitMhdChargen>();
            return item;
        }
    }
}
