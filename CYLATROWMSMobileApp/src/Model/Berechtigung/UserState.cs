namespace CYLATRO.WMS.MobileApp.Model.Berechtigung
{
    using System.Collections.Generic;

    public enum MobileRechtKey
    {
        SammelUmlagerung,
        SammelUmlagerungKomplettenPlatz,
        Drucken
    }

    /// <summary>
    /// The logged-in user and the rights the server gave them.
    /// </summary>
    public class UserState
    {
        public string UserName { get; set; }

        public List<MobileRechtKey> Rechte { get; set; } = new List<MobileRechtKey>();

        /// <summary>
        /// Whether the licence for best-before dates is granted (from the session info).
        /// </summary>
        public bool HasMhdLizenz { get; set; }

        public bool HasRight(MobileRechtKey recht)
        {
            return Rechte.Contains(recht);
        }
    }
}
