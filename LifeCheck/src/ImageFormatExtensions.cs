using System.Drawing.Imaging;

namespace CALDARIO.LifeCheck
{
    public static class ImageFormatExtensions
    {
        /// <summary>
        /// The image format named by a file extension such as "png" or "jpg"; unknown names give
        /// PNG.
        /// </summary>
        public static ImageFormat ParseImageFormat(this string name)
        {
            switch (name.Trim('.', ' ').ToLowerInvariant())
            {
                case "bmp": return ImageFormat.Bmp;
                case "gif": return ImageFormat.Gif;
                case "jpg":
                case "jpeg": return ImageFormat.Jpeg;
                case "tif":
                case "tiff": return ImageFormat.Tiff;
                case "emf": return ImageFormat.Emf;
                case "wmf": return ImageFormat.Wmf;
                default: return ImageFormat.Png;
            }
        }
    }
}
