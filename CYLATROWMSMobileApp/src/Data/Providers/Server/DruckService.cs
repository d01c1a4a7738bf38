/*
 * Fetches the print templates of the given set types and sends print jobs to the server. It goes
 * through the REST client and the list helper of RestClientService.
 */
namespace CYLATRO.WMS.MobileApp.Data.Providers.Server
{
    using System;
    using System.Collections.Generic;
    using System.Net.Http;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.Drucken;
    using CYLATRO.WMS.MobileApp.Service;

    /// <summary>
    /// The server's print templates and print jobs.
    /// </summary>
    public class DruckService : RestClientService, IDruckService
    {
        public DruckService(CYLATRO.WMS.MobileApp.Service.IServiceProvider serviceProvider)
            : base(serviceProvider)
        {
        }

        public Task<List<DruckVorlage>> GetVorlagenAsync(CancellationToken cancellationToken, IEnumerable<VorlagensetTyp> typen)
        {
            // Each type's ToString is joined with commas and not escaped. For example, two types A
            // and B give "drucken/vorlagen?typen=A,B", and an empty sequence gives "typen=" with
            // nothing after it.
            return GetListAsync<DruckVorlage, DruckVorlage>(cancellationToken, "drucken/vorlagen?typen=" + string.Join(",", typen));
        }

        public Task DruckenAsync(CancellationToken cancellationToken, DruckVorlage vorlage, KeyObject objekt)
        {
            // Each call gets a new Guid as its request id. A null objekt sends ObjektKey as null,
            // while vorlage is dereferenced and must be set. The response content is not read.
            return RestClient.SendJsonRequestMessageAsync(cancellationToken, "drucken", HttpMethod.Post,
                new { VorlageKey = vorlage.Key, ObjektKey = objekt?.Key }, requestId: Guid.NewGuid());
        }
    }
}
