/*
 * A storage place: the key inherited from KeyObject plus a name.
 */
namespace CYLATRO.WMS.MobileApp.Model.WarenLagerPlatz
{
    public class WarenLagerPlatz : KeyObject
    {
        public string Name { get; set; }
    }
}
