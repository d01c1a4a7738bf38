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

        public byte[] Data { get; set; }
    }

    public class MobileFileImageDto
    {
        public string FileName { get; set; }

        public byte[] Data { get; set; }
    }
}
