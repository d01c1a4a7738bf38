namespace CYLATRO.WMS.MobileApp.Service.Requests
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using CYLATRO.WMS.MobileApp.Model.Artikel;

    /// <summary>
    /// A server call that a screen starts and follows: it reports when it runs and when it fails.
    /// </summary>
    public interface IServiceRequest
    {
        event Action<bool> OnIsRefreshingChanged;

        event Action<Exception> OnThrewException;
    }

    /// <summary>
    /// A server call that reports when it runs and when it fails.
    /// </summary>
    public class ServiceRequest : IServiceRequest
    {
        public event Action<bool> OnIsRefreshingChanged;

        public event Action<Exception> OnThrewException;

        public async Task RunAsync(Func<Task> call)
        {
            OnIsRefreshingChanged?.Invoke(true);
            try
            {
                await call();
            }
            catch (Exception exception)
            {
                OnThrewException?.Invoke(exception);
            }
            finally
            {
                OnIsRefreshingChanged?.Invoke(false);
            }
        }
    }

    /// <summary>
    /// The articles on the storage place PlatzId.
    /// </summary>
    public interface IGetAllArtikelAufWarenLagerPlatzServiceRequest : IArtikelAufPlatzMitMhdChargenServiceListRequest<ArtikelAufPlatzMitMhdChargen>
    {
        int PlatzId { get; set; }
    }

    /// <summary>
    /// The articles on the storage place PlatzId that match a keyword (number, name or code).
    /// </summary>
    public interface IGetAllArtikelAufWarenLagerPlatzByKeywordServiceRequest : IGetAllArtikelAufWarenLagerPlatzServiceRequest
    {
        string Keyword { get; set; }
    }
}
