namespace CYLATRO.WMS.MobileApp.Model.Picklisten
{
    public enum PicklisteSortierung
    {
        Lagerplatz,
        Artikel
    }

    /// <summary>
    /// The processes a quick button of the pick can start; None is no button.
    /// </summary>
    public enum QuickButtonPickProzess
    {
        None,
        ArtikelInfo,
        ClearStock,
        KeepStock,
        Skip,
        BoxenButton
    }

    /// <summary>
    /// A quick button; two with the same type and text visibility are equal.
    /// </summary>
    public class QuickButton
    {
        public QuickButtonPickProzess Type { get; set; }

        public bool TextVisible { get; set; } = true;

        public override bool Equals(object obj) => obj is QuickButton other && other.Type == Type && other.TextVisible == TextVisible;

        public override int GetHashCode() => ((int)Type * 2) + (TextVisible ? 1 : 0);
    }
}
