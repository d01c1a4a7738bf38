namespace CYLATRO.WMS.MobileApp.Model.Picklisten
{
    public enum PicklisteSortierung
    {
        Lagerplatz,
        Artikel
    }

    public enum QuickButtonPickProzess
    {
        ArtikelInfo,
        ClearStock,
        KeepStock,
        Skip,
        BoxenButton
    }

    public class QuickButton
    {
        public QuickButtonPickProzess Type { get; set; }

        public bool TextVisible { get; set; } = true;
    }
}
