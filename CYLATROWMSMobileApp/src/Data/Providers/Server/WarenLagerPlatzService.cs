namespace CYLATRO.WMS.MobileApp.Data.Providers.Server
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.WMS.Mobile.Contracts.TransferObjects.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.WarenLagerPlatz;
    using CYLATRO.WMS.MobileApp.Service.Requests;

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

        /// <summary>
        /// The articles on the storage place, all of them or those matching the keyword (when not null).
        /// </summary>
        public Task<List<ArtikelAufPlatzMitMhdChargen>> GetArtikelAsync(CancellationToken cancellationToken, int platzId, string keyword)
        {
            return GetListAsync<ArtikelAufPlatzMitMhdChargen, ArtikelAufPlatzMitMhdChargen>(cancellationToken,
                $"lagerplaetze/{platzId}/artikel" + (keyword == null ? string.Empty : "?keyword=" + Uri.EscapeDataString(keyword)));
        }

        /// <summary>
        /// The articles on the storage place by condition, with their return details.
        /// </summary>
        public async Task<List<ArtikelWithZustandAufWarenLagerPlatzItem>> GetArtikelWithZustandAsync(CancellationToken cancellationToken, int platzId)
        {
            var dtos = await GetListAsync<MobileArtikelWithZustandAufWarenLagerPlatzItemDto, MobileArtikelWithZustandAufWarenLagerPlatzItemDto>(cancellationToken,
                $"lagerplaetze/{platzId}/artikelzustand").ConfigureAwait(false);
            return dtos.Select(ToModel).ToList();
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

    /// <summary>
    /// The articles on the storage place PlatzId, all of them or those matching Keyword.
    /// </summary>
    public class GetAllArtikelAufWarenLagerPlatzServiceRequest : ServiceRequest, IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest
    {
        private readonly WarenLagerPlatzService _warenLagerPlatzService;

        public GetAllArtikelAufWarenLagerPlatzServiceRequest(WarenLagerPlatzService warenLagerPlatzService)
        {
            _warenLagerPlatzService = warenLagerPlatzService;
        }

        public int PlatzId { get; set; }

        public string Keyword { get; set; }

        public Task<List<ArtikelAufPlatzMitMhdChargen>> LoadAsync(CancellationToken cancellationToken)
        {
            return _warenLagerPlatzService.GetArtikelAsync(cancellationToken, PlatzId, Keyword);
        }
    }

    /// <summary>
    /// The articles on the storage place PlatzId by condition, with their return details.
    /// </summary>
    public class GetAllArtikelWithZustandAufWarenLagerPlatzServiceRequest : ServiceRequest, Service.IArtikelAufPlatzMitMhdChargenServiceListRequest<ArtikelWithZustandAufWarenLagerPlatzItem>
    {
        private readonly WarenLagerPlatzService _warenLagerPlatzService;

        public GetAllArtikelWithZustandAufWarenLagerPlatzServiceRequest(WarenLagerPlatzService warenLagerPlatzService)
        {
            _warenLagerPlatzService = warenLagerPlatzService;
        }

        public int PlatzId { get; set; }

        public Task<List<ArtikelWithZustandAufWarenLagerPlatzItem>> LoadAsync(CancellationToken cancellationToken)
        {
            return _warenLagerPlatzService.GetArtikelWithZustandAsync(cancellationToken, PlatzId);
        }
    }
}
