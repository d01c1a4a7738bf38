namespace CYLATRO.WMS.MobileApp.Model.WarenBuchung
{
    /// <summary>
    /// An article chosen for a booking, with the details the booking needs.
    /// </summary>
    public class WarenBuchungArtikel<TArtikel, TInfo>
    {
        public TArtikel Artikel { get; set; }

        public TInfo Info { get; set; }

        public decimal Menge { get; set; }
    }

    public class WarenBuchungArtikelInfoWithArtikelKey
    {
        public int ArtikelKey { get; set; }

        public string Charge { get; set; }

        public System.DateTime? Mhd { get; set; }
    }
}
