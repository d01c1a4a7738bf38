/*
 * Print template types, and a keyed template with its name and type.
 */
namespace CYLATRO.WMS.MobileApp.Model.Drucken
{
    public enum VorlagensetTyp
    {
        LagerplatzEtikett,
        ArtikelEtikett
    }

    public class DruckVorlage : KeyObject
    {
        public string Name { get; set; }

        public VorlagensetTyp Typ { get; set; }
    }
}
