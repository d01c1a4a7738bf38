/*
 * Image data: a keyed image with pixel size and bytes, a named file image, and the requestable
 * sizes.
 */
namespace CYLATRO.WMS.MobileApp.Model.Image
{
    public enum ImageSize
    {
        Small,
        Medium,
        Large
    }

    public class Image
    {
        public int Key { get; set; }

        public int Width { get; set; }

        public int Height { get; set; }

        public byte[] Data { get; set; }
    }

    public class FileImage
    {
        public string FileName { get; set; }

        public byte[] Data { get; set; }
    }
}
