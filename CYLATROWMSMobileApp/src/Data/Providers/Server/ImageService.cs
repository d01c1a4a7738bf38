/*
 * Builds image endpoint paths under the 'images' root and delegates sending to the generic helpers
 * inherited from RestClientService, which are typed to map MobileImageDto to Model.Image.Image.
 * Each method appends maxWidth and maxHeight only when at least one of them is positive, and then
 * appends both.
 */
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.WMS.MobileApp.Model.Image;
using CYLATRO.WMS.Mobile.Contracts.TransferObjects.Image;
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;


namespace CYLATRO.WMS.MobileApp.Data.Providers.Server
{
	public class ImageService : RestClientService, Services.IImageService
	{
		private const string Path = "images";

		public ImageService(CYLATRO.MobileApp.Shared.Core.IServiceProvider serviceProvider) : base(serviceProvider)
		{
		}

		public async Task<List<Model.Image.Image>> GetAllImagesByArtikelAsync(CancellationToken cancellationToken, int artikelId, int maxWidth, int maxHeight)
		{
			var path = $"{Path}/artikel/{artikelId}";
			// maxWidth 200 with maxHeight 0 gives 'images/artikel/42?maxWidth=200&maxHeight=0';
			// when both are 0 the path stays bare.
			if (maxWidth > 0 || maxHeight > 0)
			{
				path += $"?maxWidth={maxWidth}&maxHeight={maxHeight}";
			}

			return await GetListAsync<Model.Image.Image, MobileImageDto>(cancellationToken, path);
		}

		public async Task<Model.Image.Image> GetVorschauImageByArtikelAsync(CancellationToken cancellationToken, int artikelId, ImageSize size, int maxWidth, int maxHeight)
		{
			// size already opens the query string as the enum's integer value, so the optional
			// limits are joined with '&' instead of '?'.
			var path = $"{Path}/vorschau/artikel/{artikelId}?size={(int)size}";
			if (maxWidth > 0 || maxHeight > 0)
			{
				path += $"&maxWidth={maxWidth}&maxHeight={maxHeight}";
			}

			return await GetObjectAsync<Model.Image.Image, MobileImageDto>(cancellationToken, path);
		}

		public async Task<Model.Image.Image> GetHerstellerImageByArtikelAsync(CancellationToken cancellationToken, int artikelId, int maxWidth, int maxHeight)
		{
			var path = $"{Path}/hersteller/artikel/{artikelId}";
			if (maxWidth > 0 || maxHeight > 0)
			{
				path += $"?maxWidth={maxWidth}&maxHeight={maxHeight}";
			}

			return await GetObjectAsync<Model.Image.Image, MobileImageDto>(cancellationToken, path);
		}

		public async Task<Model.Image.Image> AddImageToArtikelAsync(
			CancellationToken cancellationToken,
			int artikelId,
			FileImage image,
			int maxWidth,
			int maxHeight,
			Guid identifier)
        {
            var path = $"{Path}/artikel/{artikelId}";

            if (maxWidth > 0 || maxHeight > 0)
            {
                path += $"?maxWidth={maxWidth}&maxHeight={maxHeight}";
            }

            // FileImage is typed to map to MobileFileImageDto for the body; the identifier and the
            // final true flag go to PostObjectAsync unchanged.
            return await PostObjectAsync<FileImage, MobileFileImageDto, Model.Image.Image, MobileImageDto>(
                cancellationToken,
                path,
                image,
                identifier,
                true);
		}
    }
}
