namespace CYLATRO.WMS.MobileApp.Model.Drucken
{
    public enum VorlagensetTyp
    {
        LagerplatzEtikett,
        ArtikelEtikett
    }
}
