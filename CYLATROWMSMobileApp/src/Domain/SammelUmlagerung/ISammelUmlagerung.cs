namespace CYLATRO.WMS.MobileApp.Domain.SammelUmlagerung
{
    using CYLATRO.WMS.MobileApp.Model.Artikel;
    using CYLATRO.WMS.MobileApp.Model.WarenBuchung;

    /// <summary>
    /// A collective relocation: articles move from the source place onto the relocation place.
    /// </summary>
    public interface ISammelUmlagerung
    {
        Model.WarenLagerPlatz.WarenLagerPlatz QuellLagerPlatz { get; }

        Model.WarenLagerPlatz.WarenLagerPlatz UmlagerungsPlatz { get; }

        void ArtikelAufUmlagerungsplatzUmlagern(WarenBuchungArtikel<ArtikelAufPlatzMitMhdChargen, WarenBuchungArtikelInfoWithArtikelKey> buchungArtikel);

        void KomplettenPlatzAufUmlagerungsplatzUmlagern();
    }
}
