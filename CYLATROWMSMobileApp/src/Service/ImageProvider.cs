/*
 * Loads article preview pictures through an image service that is resolved at call time. Requests
 * are limited to the window size in physical pixels. Results are cached in a static dictionary
 * keyed by article key and size and shared by all instances. Not-found answers are cached as null
 * entries. The picture is assigned to the article on the main thread through the dispatcher. A
 * window size change clears the cache, because cached pictures were sized for the old window.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Threading.Tasks;
using CYLATRO.MobileApp.Shared.Core;
using CYLATRO.MobileApp.Shared.Core.Data.Exceptions;
using CYLATRO.WMS.MobileApp.Data.Services;
using CYLATRO.WMS.MobileApp.Model.Artikel;
using CYLATRO.WMS.MobileApp.Model.Image;

namespace CYLATRO.WMS.MobileApp.Service
{
    public class ImageProvider : IImageProvider
    {
        private readonly IServiceProvider _serviceProvider;
        private readonly IApplicationInfo _applicationInfo;

        public ImageProvider(IServiceProvider serviceProvider, IApplicationInfo applicationInfo)
        {
            _serviceProvider = serviceProvider ?? throw new ArgumentNullException(nameof(serviceProvider));
            _applicationInfo = applicationInfo ?? throw new ArgumentNullException(nameof(applicationInfo));
            _applicationInfo.WindowSizeChanged += OnWindowSizeChanged;
        }

        /// <summary>
        /// Dieser Zähler wird nur zum Testen der Bildprovider verwendet. Es Zählt wie oft das Vorschaubild von "extern" geladen werden musste
        /// </summary>
        public int LoadVorschauBildCounter { get; set; }

        /// <summary>
        /// Static, so shared by every instance. All access is under a lock on the dictionary
        /// itself. A null value is a cached not-found answer, which is why lookups use ContainsKey.
        /// </summary>
        private static readonly Dictionary<string, Image?> ArtikelVorschauImageCache = new();

        private void SetBildToArtikel(Artikel artikel, Image? bild)
        {
            // If no dispatcher is returned, the assignment is skipped and the article keeps its
            // current picture.
            _serviceProvider.GetInstance<IMainThreadDispatcher>()?.Invoke(() => { artikel.Bild = bild; });
        }

        private void OnWindowSizeChanged(Size size)
        {
            ClearCache();
        }

        public async Task LoadVorschauBildAsync(Artikel artikel, ImageSize size)
        {
            // Incremented on every call, before any argument check or early return.
            LoadVorschauBildCounter++;

            if (artikel is null)
            {
                throw new ArgumentNullException(nameof(artikel));
            }

            if (artikel.Key == 0)
            {
                return; //ArtikelKey is zero => no hash given
            }

            // An assigned picture with a negative Key is treated as not loaded and is fetched
            // again.
            if (artikel.Bild is not null && artikel.Bild.Key >= 0)
            {
                return; //ArtikelBild is already loaded
            }

            // Article key and size are joined by a dot, so each size of the same article is cached
            // separately.
            string cacheKey = $"{artikel.Key}.{size}";
            //get from cache
            lock (ArtikelVorschauImageCache)
            {
                if (ArtikelVorschauImageCache.ContainsKey(cacheKey))
                {
                    SetBildToArtikel(artikel, ArtikelVorschauImageCache[cacheKey]);
                    return;
                }
            }

            var imageService = _serviceProvider.GetInstanceOrNull<IImageService>();
            if (imageService is null)
            {
                //ignore => try again later, service is not provided
                return;
            }

            var windowSize = _applicationInfo.WindowSize;

            // Example: a 360 x 640 window at density 3 requests at most 1080 x 1920 pixels. The
            // int cast drops fractions.
            int maxWidth = (int)(windowSize.Width * _applicationInfo.ScreenDensity);
            int maxHeight = (int)(windowSize.Height * _applicationInfo.ScreenDensity);

            try
            {
                var bild = await imageService.GetVorschauImageByArtikelAsync(CancellationToken.None,
                    artikel.Key, size, maxWidth, maxHeight);
                // A null result is not cached, so the next call asks the service again.
                if (bild is not null)
                {
                    lock (ArtikelVorschauImageCache)
                    {
                        SetBildToArtikel(artikel, bild);
                        ArtikelVorschauImageCache[cacheKey] = bild;
                    }
                }
            }
            catch (NotFoundException)
            {
                lock (ArtikelVorschauImageCache)
                {
                    SetBildToArtikel(artikel, null);
                    ArtikelVorschauImageCache[cacheKey] = null;
                }
            }
            catch (Exception)
            {
                //ignore exception et. al
                //loading will be retried on next open/refresh visual
            }
        }

        public void ClearCache()
        {
            lock (ArtikelVorschauImageCache)
            {
                ArtikelVorschauImageCache.Clear();
            }
        }
    }
}
