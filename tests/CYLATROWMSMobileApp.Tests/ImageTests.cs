/*
 * Tests the image service and the image provider in a logged-in app. An image added to an article
 * comes back in the listing at its full size, while the result of adding it and the previews are
 * scaled to fit the bounds passed in. A missing maker image or a missing article raises
 * NotFoundException. The provider tests count GET requests in the app's log. They show that a
 * preview is loaded once per article and size, that the request bounds follow the window size, and
 * that a not-found preview is cached as no image.
 */
namespace CYLATROWMSMobileApp.Tests
{
    using System;
    using System.Drawing;
    using System.Linq;
    using System.Threading;
    using System.Threading.Tasks;
    using CYLATRO.MobileApp.Shared.Core;
    using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
    using CYLATRO.MobileApp.Shared.Core.Logging;
    using CYLATRO.MobileApp.Shared.Xamarin;
    using CYLATRO.WMS.MobileApp.Data.Services;
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.Image;
    using CYLATRO.WMS.MobileApp.Service;
    using Xunit;

    [Collection("App")]
    public class ImageTests
    {
        /// <summary>
        /// Shorthand for resolving a service from the app's container.
        /// </summary>
        private static T Get<T>() => ServiceProvider.Instance.GetInstance<T>();

        /// <summary>
        /// The start of a PNG of the given size (signature and IHDR), enough for the server to read its size.
        /// </summary>
        private static byte[] Png(int width, int height)
        {
            var data = new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G', 13, 10, 26, 10, 0, 0, 0, 13, (byte)'I', (byte)'H', (byte)'D', (byte)'R' };
            // Width and height are appended as four bytes each, reversed from BitConverter's order
            // so that on a little-endian host the most significant byte comes first.
            return data.Concat(BitConverter.GetBytes(width).Reverse()).Concat(BitConverter.GetBytes(height).Reverse()).ToArray();
        }

        /// <summary>
        /// How often the app's log shows a request to the path.
        /// </summary>
        private static async Task<int> RequestsAsync(string path)
        {
            var log = await Get<ILogManager>().GetLogFileContentAsync();
            // Counts GET lines whose path ends right after the given text; the trailing space
            // stops a request with a longer path or query from matching too.
            return log.Split('\n').Count(l => l.Contains("HttpRestClient GET") && l.Contains("/" + path + " "));
        }

        [Fact]
        public async Task AddedImage_IsListedAndThePreview_WithinTheBounds_AndAMissingMakerImageIsNotFound()
        {
            await StandInServer.StartAppAndLoginAsync();
            var service = Get<IImageService>();
            var png = Png(200, 100);
            var data = Convert.ToBase64String(png);

            // The added image is 200 x 100; with 100 passed after the file, the returned size is
            // scaled to 100 x 50 while the returned data stays the original bytes.
            var added = await service.AddImageToArtikelAsync(CancellationToken.None, 81, new FileImage { FileName = "a.png", Data = png }, 100, 0, Guid.NewGuid());
            var all = await service.GetAllImagesByArtikelAsync(CancellationToken.None, 81, 0, 0);
            // Bounds of 0 and 20 scale 200 x 100 by 0.2 to 40 x 20.
            var preview = await service.GetVorschauImageByArtikelAsync(CancellationToken.None, 81, ImageSize.Small, 0, 20);

            Assert.Equal((data, 100, 50), (Convert.ToBase64String(added.Data), added.Width, added.Height));
            // The listing, asked with 0 and 0, gives the stored image at its full 200 x 100.
            Assert.Equal((added.Key, data, 200, 100), all.Select(i => (i.Key, Convert.ToBase64String(i.Data), i.Width, i.Height)).Single());
            Assert.Equal((added.Key, data, 40, 20), (preview.Key, Convert.ToBase64String(preview.Data), preview.Width, preview.Height));
            await Assert.ThrowsAsync<NotFoundException>(() => service.GetHerstellerImageByArtikelAsync(CancellationToken.None, 81, 0, 0));
            await Assert.ThrowsAsync<NotFoundException>(() => service.GetAllImagesByArtikelAsync(CancellationToken.None, 82, 0, 0));
            // Article 1 does have a maker image in the server's state, of width 1.
            Assert.Equal(1, (await service.GetHerstellerImageByArtikelAsync(CancellationToken.None, 1, 0, 0)).Width);
        }

        [Fact]
        public async Task ImageProvider_LoadsThePreviewOnce_SizedByTheWindow_AndAgainAfterTheMainPageIsResized()
        {
            var root = await StandInServer.StartAppAndLoginAsync();
            var image = await Get<IImageService>().AddImageToArtikelAsync(CancellationToken.None, 83, new FileImage { Data = Png(10, 10) }, 0, 0, Guid.NewGuid());
            var provider = Get<IImageProvider>();
            var applicationInfo = Get<IApplicationInfo>();
            var artikel = new Artikel { Key = 83 };
            var changed = 0;
            // Counts PropertyChanged events to show that Bild is set exactly once.
            artikel.PropertyChanged += (sender, args) => changed++;

            await provider.LoadVorschauBildAsync(artikel, ImageSize.Medium);
            // A new Artikel with the same key; the single request in the log shows it was answered
            // without going to the server again.
            await provider.LoadVorschauBildAsync(new Artikel { Key = 83 }, ImageSize.Medium);

            Assert.Equal((image.Key, 1), (artikel.Bild.Key, changed));
            // Before any layout the bounds sent are 1080 x 1920, and ImageSize.Medium is sent as
            // size=1.
            Assert.Equal(1, await RequestsAsync("images/vorschau/artikel/83?size=1&maxWidth=1080&maxHeight=1920"));

            // After a 400 x 700 layout at density 1.5, the bounds become 600 x 1050, the window
            // size times the density, and exactly one request with those bounds is made.
            applicationInfo.ScreenDensity = 1.5f;
            root.Layout(new Xamarin.Forms.Rectangle(0, 0, 400, 700));
            await provider.LoadVorschauBildAsync(new Artikel { Key = 83 }, ImageSize.Medium);
            Assert.Equal(new Size(400, 700), applicationInfo.WindowSize);
            Assert.Equal(1, await RequestsAsync("images/vorschau/artikel/83?size=1&maxWidth=600&maxHeight=1050"));
        }

        [Fact]
        public async Task ImageProvider_CachesANotFoundPreviewAsNone()
        {
            await StandInServer.StartAppAndLoginAsync();
            var provider = Get<IImageProvider>();
            // The article starts with an image of key -1, which the not-found result replaces with
            // null.
            var artikel = new Artikel { Key = 84, Bild = new Image { Key = -1 } };

            await provider.LoadVorschauBildAsync(artikel, ImageSize.Small);
            // The second load makes no new request: the log still shows only one.
            await provider.LoadVorschauBildAsync(new Artikel { Key = 84 }, ImageSize.Small);

            Assert.Null(artikel.Bild);
            Assert.Equal(1, await RequestsAsync("images/vorschau/artikel/84?size=0&maxWidth=1080&maxHeight=1920"));
        }
    }
}
