/*
 * Plain data carriers exchanged with the mobile server: certificate details, forbidden content
 * entries, images and image files, and articles with their conditions and stock per storage place.
 * They hold no logic. In this code, DataMapper copies them to and from models by matching property
 * names through a JSON round trip. A property renamed on only one side is therefore simply not
 * copied, without any error.
 */
namespace CYLATRO.WMS.Mobile.Contracts.TransferObjects
{
    public class MobileCertificateInfoDto
    {
        public string FullAuthCode { get; set; }

        public string SerialNumber { get; set; }

        public string Thumbprint { get; set; }

        public string Hash { get; set; }
    }

    public class MobileForbiddenContentDto
    {
        public string Index { get; set; }

        public string Description { get; set; }

        public string Content { get; set; }
    }
}

namespace CYLATRO.WMS.Mobile.Contracts.TransferObjects.Image
{
    public class MobileImageDto
    {
        public int Key { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        /// <summary>
        /// Newtonsoft.Json writes a byte array as a Base64 string, so this travels as text whenever
        /// it passes through DataMapper or a JSON body.
        /// </summary>
        public byte[] Data { get; set; }
    }

    public class MobileFileImageDto
    {
        public string FileName { get; set; }

        public byte[] Data { get; set; }
    }
}

namespace CYLATRO.WMS.Mobile.Contracts.TransferObjects.Artikel
{
    using System;
    using System.Collections.Generic;

    public class MobileArtikelDto
    {
        public int Key { get; set; }

        public string Nummer { get; set; }

        public string Name { get; set; }
    }

    public class MobileArtikelZustandDto
    {
        public int Key { get; set; }

        public string Name { get; set; }

        public string Color { get; set; }
    }

    /// <summary>
    /// An article's stock in one condition on a storage place; its children are of this type too.
    /// </summary>
    public class MobileArtikelWithZustandAufWarenLagerPlatzItemDto
    {
        public MobileArtikelDto Artikel { get; set; }

        public decimal Menge { get; set; }

        public string Charge { get; set; }

        /// <summary>
        /// Null when the stock carries no best-before date.
        /// </summary>
        public DateTime? Mhd { get; set; }

        public bool IsChargeArtikel { get; set; }

        public bool IsMhdArtikel { get; set; }

        public MobileArtikelZustandDto ArtikelZustand { get; set; }

        public string ZustandKommentar { get; set; }

        public string Grund { get; set; }

        public string GrundKommentar { get; set; }

        public string RetoureNummer { get; set; }

        public int RetourePosition { get; set; }

        /// <summary>
        /// Starts as an empty list, so an item built without children has an empty list rather than
        /// null. WarenLagerPlatzService.ToModel walks this list without a null check.
        /// </summary>
        public List<MobileArtikelWithZustandAufWarenLagerPlatzItemDto> Children { get; set; } = new List<MobileArtikelWithZustandAufWarenLagerPlatzItemDto>();
    }
}
