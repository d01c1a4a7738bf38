/*
 * Shared model types: the integer key other models inherit, a saved server entry with its login
 * and certificate details, certificate data, and the enums behind several sort and input settings.
 */
namespace CYLATRO.WMS.MobileApp.Model
{
    public class KeyObject
    {
        public int Key { get; set; }
    }

    public class MobileServer
    {
        public string Name { get; set; }

        public string Url { get; set; }

        public string Version { get; set; }

        public string Token { get; set; }

        public string LastLoginUserName { get; set; }

        public string CertificateThumbprint { get; set; }

        public string CertificateSerialNumber { get; set; }

        /// <summary>
        /// True only when both certificate values are non-empty; one alone counts as no certificate
        /// info.
        /// </summary>
        public bool HasCertificateInfo()
        {
            return !string.IsNullOrEmpty(CertificateThumbprint) && !string.IsNullOrEmpty(CertificateSerialNumber);
        }
    }

    public class CertificateInfo
    {
        public string FullAuthCode { get; set; }

        public string SerialNumber { get; set; }

        public string Thumbprint { get; set; }

        public string Hash { get; set; }
    }

    public enum NachschubSortierung
    {
        Lagerplatz,
        Artikel
    }

    public enum SortDirection
    {
        Ascending,
        Descending
    }

    public enum IdentifierHandling
    {
        Scan,
        Input
    }
}
