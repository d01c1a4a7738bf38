/*
 * Declares the app's service contracts for storage, screenshots, formulas, server checks, images,
 * storage-place article lists and printing, plus one static gzip helper. The server, list and
 * print calls return tasks and take a CancellationToken as their first parameter. SettingsData
 * builds all persisted settings on IStorage, and the storage-place requests build on the generic
 * list request.
 */
namespace CYLATRO.WMS.MobileApp.Service
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.WMS.MobileApp.Model;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Image;
    using CYLATRO.WMS.MobileApp.Service.Requests;

    /// <summary>
    /// The app's service provider: the shared one, under the app's own name.
    /// </summary>
    public interface IServiceProvider : CYLATRO.MobileApp.Shared.Core.IServiceProvider
    {
    }

    /// <summary>
    /// The platform's key-value store for settings.
    /// </summary>
    public interface IStorage
    {
        /// <summary>
        /// SettingsData passes each setting's own default through these parameters.
        /// </summary>
        bool LoadBool(string key, bool defaultValue = false);

        int LoadInt(string key, int defaultValue = 0);

        string LoadString(string key, string defaultValue = null);

        /// <summary>
        /// SettingsData treats a null result as nothing stored and falls back to an empty list.
        /// </summary>
        TInstanceType LoadObject<TInstanceType>(string key) where TInstanceType : class;

        object LoadObject(string key);

        void SaveBool(string key, bool value);

        void SaveInt(string key, int value);

        void SaveString(string key, string value);

        void SaveObject(string key, object value);

        Task<bool> SaveImageAsync(byte[] image, uint width, uint height);

        IEnumerable<string> GetAllKeys();

        void DeleteKey(string key);
    }

    public interface IScreenshotService
    {
        /// <summary>
        /// Captures the element as BGRA8 bytes with its width and height.
        /// </summary>
        Task<Tuple<byte[], int, int>> CaptureAsync(object element);
    }

    public interface IFormulaService
    {
        /// <summary>
        /// One overload works from a position definition and one from a stock; each of these
        /// carries its own formula text, unit list and unit key.
        /// </summary>
        decimal Calculate(ArtikelSubsetPositionDefinition definition, List<ArtikelSubsetValue> inputValues);

        decimal Calculate(ArtikelSubsetStock bestand, List<ArtikelSubsetValue> inputValues);

        List<ArtikelSubsetValue> ConvertValues(ArtikelSubsetPositionDefinition definition, List<ArtikelSubsetValue> inputValues);

        decimal ConvertValue(decimal value, ArtikelSubsetMeasurementUnit fromUnit, ArtikelSubsetMeasurementUnit toUnit);
    }

    public interface IMobileServerService
    {
        Task<MobileServer> TestUrlAsync(CancellationToken cancellationToken, string url);

        Task<CertificateInfo> GetCertificateInfoAsync(CancellationToken cancellationToken, string url, string authCodePrefix);
    }

    public interface IImageProvider
    {
        int LoadVorschauBildCounter { get; set; }

        Task LoadVorschauBildAsync(Artikel artikel, ImageSize size);

        void ClearCache();
    }

    /// <summary>
    /// Loads the articles on a storage place, with their best-before dates and batches.
    /// </summary>
    public interface IArtikelAufPlatzMitMhdChargenServiceListRequest<T> : IServiceRequest
    {
        /// <summary>
        /// T is the item type; the storage-place requests fix it to ArtikelAufPlatzMitMhdChargen.
        /// </summary>
        Task<List<T>> LoadAsync(CancellationToken cancellationToken);
    }

    /// <summary>
    /// The server's print templates and print jobs.
    /// </summary>
    public interface IDruckService
    {
        Task<List<Model.Drucken.DruckVorlage>> GetVorlagenAsync(CancellationToken cancellationToken, IEnumerable<Model.Drucken.VorlagensetTyp> typen);

        /// <summary>
        /// The object is any KeyObject, so a storage place or an article can be passed, identified
        /// by its key.
        /// </summary>
        Task DruckenAsync(CancellationToken cancellationToken, Model.Drucken.DruckVorlage vorlage, KeyObject objekt);
    }

    public static class CompressService
    {
        /// <summary>
        /// Gzips the UTF-8 bytes of the text.
        /// </summary>
        public static byte[] Compress(string text)
        {
            // The text is UTF-8 encoded first, so non-ASCII characters take more than one byte
            // before compression.
            var bytes = System.Text.Encoding.UTF8.GetBytes(text);
            using (var output = new System.IO.MemoryStream())
            {
                // The gzip stream must be disposed before ToArray, because disposing writes its
                // remaining compressed data and the gzip trailer; ToArray still works on the
                // memory stream after the gzip stream has closed it.
                using (var gzip = new System.IO.Compression.GZipStream(output, System.IO.Compression.CompressionMode.Compress))
                {
                    gzip.Write(bytes, 0, bytes.Length);
                }
                return output.ToArray();
            }
        }
    }
}
