namespace CYLATRO.WMS.MobileApp.Data.Services
{
    using System;
    using System.Collections.Generic;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.WMS.MobileApp.Model.Image;

    /// <summary>
    /// The server's images of an article: all of them, its preview, its maker's logo, and adding one.
    /// </summary>
    public interface IImageService
    {
        Task<List<Image>> GetAllImagesByArtikelAsync(CancellationToken cancellationToken, int artikelId, int maxWidth, int maxHeight);

        Task<Image> GetVorschauImageByArtikelAsync(CancellationToken cancellationToken, int artikelId, ImageSize size, int maxWidth, int maxHeight);

        Task<Image> GetHerstellerImageByArtikelAsync(CancellationToken cancellationToken, int artikelId, int maxWidth, int maxHeight);

        Task<Image> AddImageToArtikelAsync(CancellationToken cancellationToken, int artikelId, FileImage image, int maxWidth, int maxHeight, Guid identifier);
    }
}
