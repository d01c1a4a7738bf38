// Stand-in for the WMS mobile server's image endpoints: article images held in memory (posted ones
// are stored), the first one of an article is its preview, and one seeded maker logo. Pictures are
// not re-encoded: an answer gives the stored bytes with the size they fit into within
// maxWidth/maxHeight (the size read from a PNG header; other data counts as 0 x 0).
namespace CYLATRO.WMS.MobileServer
{
    using System;
    using System.Buffers.Binary;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.IO.Compression;
    using System.Linq;
    using System.Text.Json;
    using System.Threading;
    using Microsoft.AspNetCore.Builder;
    using Microsoft.AspNetCore.Http;

    public class StoredImage
    {
        public int Key { get; set; }

        public string FileName { get; set; }

        public byte[] Data { get; set; }
    }

    public partial class MobileServerState
    {
        private int _lastImageKey;

        /// <summary>
        /// A 1 x 1 PNG.
        /// </summary>
        private static readonly byte[] LogoPng = Convert.FromBase64String(
            "iVBORw0KGgoAAAANSUhEUgAAAAEAAAABCAYAAAAfFcSJAAAADUlEQVR42mP8z8BQDwAEhQGAhKmMIQAAAABJRU5ErkJggg==");

        public ConcurrentDictionary<int, List<StoredImage>> ArtikelImages { get; } = new ConcurrentDictionary<int, List<StoredImage>>();

        /// <summary>
        /// The maker's logo by article: article 1's maker has one.
        /// </summary>
        public Dictionary<int, StoredImage> HerstellerImages { get; } = new Dictionary<int, StoredImage>
        {
            [1] = new StoredImage { Key = 1000000, FileName = "logo.png", Data = LogoPng },
        };

        public int NewImageKey() => Interlocked.Increment(ref _lastImageKey);
    }

    public static partial class MobileServerProgram
    {
        static partial void MapImages(WebApplication app, MobileServerState state)
        {
            app.MapGet("/images/artikel/{id:int}", (int id, int? maxWidth, int? maxHeight) =>
                state.ArtikelImages.TryGetValue(id, out var images) && images.Count > 0
                    ? Results.Json(images.Select(i => ImageAnswer(i, maxWidth, maxHeight)))
                    : Results.NotFound());

            // The size (ImageSize as a number) picks nothing here: the preview is the article's first image.
            app.MapGet("/images/vorschau/artikel/{id:int}", (int id, int size, int? maxWidth, int? maxHeight) =>
                state.ArtikelImages.TryGetValue(id, out var images) && images.Count > 0
                    ? Results.Json(ImageAnswer(images[0], maxWidth, maxHeight))
                    : Results.NotFound());

            app.MapGet("/images/hersteller/artikel/{id:int}", (int id, int? maxWidth, int? maxHeight) =>
                state.HerstellerImages.TryGetValue(id, out var image)
                    ? Results.Json(ImageAnswer(image, maxWidth, maxHeight))
                    : Results.NotFound());

            app.MapPost("/images/artikel/{id:int}", async (int id, int? maxWidth, int? maxHeight, HttpRequest request) =>
            {
                var body = request.Headers.ContentEncoding.Contains("gzip")
                    ? new GZipStream(request.Body, CompressionMode.Decompress)
                    : request.Body;
                var image = await JsonSerializer.DeserializeAsync<StoredImage>(body);
                image.Key = state.NewImageKey();
                var images = state.ArtikelImages.GetOrAdd(id, _ => new List<StoredImage>());
                images.Add(image);
                return Results.Json(ImageAnswer(image, maxWidth, maxHeight));
            });
        }

        /// <summary>
        /// The image as the client reads it (MobileImageDto), its size shrunk to fit the given bounds
        /// (0 or none: no bound), never enlarged.
        /// </summary>
        private static object ImageAnswer(StoredImage image, int? maxWidth, int? maxHeight)
        {
            var png = image.Data?.Length >= 24 && image.Data[1] == 'P' && image.Data[2] == 'N' && image.Data[3] == 'G';
            var width = png ? BinaryPrimitives.ReadInt32BigEndian(image.Data.AsSpan(16)) : 0;
            var height = png ? BinaryPrimitives.ReadInt32BigEndian(image.Data.AsSpan(20)) : 0;
            var scale = 1.0;
            if (maxWidth > 0 && width > maxWidth)
            {
                scale = Math.Min(scale, (double)maxWidth / width);
            }
            if (maxHeight > 0 && height > maxHeight)
            {
                scale = Math.Min(scale, (double)maxHeight / height);
            }
            return new { image.Key, Width = (int)(width * scale), Height = (int)(height * scale), image.Data };
        }
    }
}
