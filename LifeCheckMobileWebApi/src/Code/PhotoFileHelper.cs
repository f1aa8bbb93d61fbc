/*
 * Supports storing uploaded photos: it reads folders and numeric limits from app settings,
 * recognises JPEG and PNG uploads by their leading bytes, and writes them to disk under names that
 * do not collide. BuildBaseName produces a cleaned, length-limited base name whose reserved space
 * matches the numbered suffixes WriteUniqueFile may add. ReduceImage shrinks oversized pictures,
 * straightens camera rotation first and re-encodes them as JPEG. Apart from configuration and the
 * file system, no state is shared between calls.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Web.Configuration;
using System.Web.Hosting;

namespace LifeCheckMobileWebApi.Code
{
    // Helpers for folder configuration, image validation and image reduction.
    public static class PhotoFileHelper
    {
        const int DefaultMaxMegabytes = 15;
        public const int MaxDocumentFileNameLength = 255;
        public const int MaxDocumentDescriptionLength = 510;

        // EXIF orientation tag (EXIF tag 0x0112)
        const int ExifOrientationTag = 0x0112;

        // First existing value wins, so callers can list several setting names in order of preference.
        public static string GetFolder(params string[] settingNames)
        {
            // Settings are read in the given order and blank values are skipped, so when no
            // setting is usable the method returns null without touching the disk.
            string configured = settingNames
                .Select(name => WebConfigurationManager.AppSettings[name])
                .FirstOrDefault(value => !string.IsNullOrWhiteSpace(value));
            if (configured == null) return null;

            string folder;
            // A "~" value is mapped under the site root and an absolute path is used as is.
            // Anything else is resolved against the application's physical folder, falling back to
            // the AppDomain base directory outside hosting.
            if (configured.StartsWith("~"))
                folder = HostingEnvironment.MapPath(configured);
            else if (Path.IsPathRooted(configured))
                folder = configured;
            else
                folder = Path.GetFullPath(Path.Combine(HostingEnvironment.ApplicationPhysicalPath ?? AppDomain.CurrentDomain.BaseDirectory, configured));

            // Creating a folder that already exists does nothing, so every non-null result is an
            // existing folder.
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static long GetMaxPhotoBytes()
        {
            int megabytes;
            if (!int.TryParse(WebConfigurationManager.AppSettings["ComponentPhotoMaxMegabytes"], out megabytes) || megabytes <= 0)
                megabytes = DefaultMaxMegabytes;
            // Multiplying as long avoids int overflow for large settings. The default of 15 gives
            // 15 * 1024 * 1024 = 15,728,640 bytes.
            return (long)megabytes * 1024 * 1024;
        }

        public static int GetPositiveIntSetting(string settingName, int defaultValue)
        {
            int value;
            // Missing, non-numeric, zero and negative values all fall back to defaultValue.
            return int.TryParse(WebConfigurationManager.AppSettings[settingName], out value) && value > 0 ? value : defaultValue;
        }

        public static string GetImageExtension(byte[] bytes)
        {
            // JPEG data starts with the FF D8 FF start-of-image marker and PNG data with the fixed
            // eight-byte PNG signature. Anything else, including arrays too short to test, gives
            // null.
            if (bytes.Length >= 3 && bytes[0] == 0xFF && bytes[1] == 0xD8 && bytes[2] == 0xFF)
                return ".jpg";
            if (bytes.Length >= 8 && bytes[0] == 137 && bytes[1] == 80 && bytes[2] == 78 && bytes[3] == 71 && bytes[4] == 13 && bytes[5] == 10 && bytes[6] == 26 && bytes[7] == 10)
                return ".png";
            return null;
        }

        // Replaces characters that are invalid in file names, whitespace and apostrophes with underscores.
        public static string SafeFileNamePart(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return "Unknown";
            char[] invalid = Path.GetInvalidFileNameChars();
            // Each character maps to exactly one character, so " O'Brien photo " becomes
            // "O_Brien_photo".
            string safe = new string(value.Trim().Select(c => invalid.Contains(c) || char.IsWhiteSpace(c) || c == '\'' ? '_' : c).ToArray());
            // A result made only of dots and underscores, such as "..", counts as empty. Otherwise
            // the value is returned without that stripping.
            return safe.Trim('.', '_').Length == 0 ? "Unknown" : safe;
        }

        // Builds the base name (no extension, no counter) of a photo or signature file.
        // Returns null when the name cannot fit within MaxDocumentFileNameLength.
        public static string BuildBaseName(string folder, string prefix, DateTime takenLocal, string extension)
        {
            string safePrefix = SafeFileNamePart(prefix);
            string safeStamp = takenLocal.ToString("yyyyMMdd_HHmmss");

            // Leave room for a collision counter of up to three digits, e.g. "_100".
            int reservedLength = Path.Combine(folder, "x").Length - 1 + 1 + safeStamp.Length + "_100".Length + extension.Length;
            int maxPrefixLength = MaxDocumentFileNameLength - reservedLength;
            // If the folder path is too long for even one prefix character, null is returned
            // instead of an over-long path.
            if (maxPrefixLength < 1) return null;

            if (safePrefix.Length > maxPrefixLength)
                safePrefix = safePrefix.Substring(0, maxPrefixLength);

            return safePrefix + "_" + safeStamp;
        }

        public static string WriteUniqueFile(string folder, string baseName, string extension, byte[] bytes)
        {
            for (int counter = 1; counter <= 100; counter++)
            {
                // The first attempt uses the bare base name, and later attempts append _2 up to
                // _100, which fits the four characters BuildBaseName reserved.
                string fileName = counter == 1 ? baseName : string.Format("{0}_{1}", baseName, counter);
                string filePath = Path.Combine(folder, fileName + extension);
                if (File.Exists(filePath)) continue;

                try
                {
                    // CreateNew fails rather than overwrites if another writer created the file
                    // after the Exists check.
                    using (FileStream stream = new FileStream(filePath, FileMode.CreateNew, FileAccess.Write, FileShare.None))
                        stream.Write(bytes, 0, bytes.Length);
                    return filePath;
                }
                catch (IOException) when (File.Exists(filePath))
                {
                    // Only a race lost to another writer moves on to the next counter; any other
                    // I/O failure propagates.
                    continue;
                }
            }

            throw new IOException("Could not find a free file name for '" + baseName + extension + "'.");
        }

        // Reduces the image so its longest edge is at most maxSize pixels.
        // Returns the original bytes unchanged when the image is already small enough.
        public static byte[] ReduceImage(byte[] bytes, int maxSize)
        {
            using (MemoryStream sourceStream = new MemoryStream(bytes))
            using (Image source = Image.FromStream(sourceStream, false, false))
            {
                // Images already within the limit come back as the original bytes, keeping their
                // format and metadata.
                if (Math.Max(source.Width, source.Height) <= maxSize)
                    return bytes;

                // Rotating before measuring makes the width and height describe the upright
                // picture, since a 90-degree turn swaps them.
                ApplyExifOrientation(source);

                // One ratio is used for both edges to keep the aspect ratio. For example 4000x3000
                // with maxSize 1600 gives 0.4 and 1600x1200, and Math.Max keeps a very thin edge
                // at least one pixel.
                double ratio = (double)maxSize / Math.Max(source.Width, source.Height);
                int newWidth = Math.Max(1, (int)Math.Round(source.Width * ratio));
                int newHeight = Math.Max(1, (int)Math.Round(source.Height * ratio));

                using (Bitmap destination = new Bitmap(newWidth, newHeight))
                {
                    using (Graphics graphics = Graphics.FromImage(destination))
                    {
                        graphics.InterpolationMode = InterpolationMode.HighQualityBicubic;
                        graphics.SmoothingMode = SmoothingMode.HighQuality;
                        graphics.PixelOffsetMode = PixelOffsetMode.HighQuality;
                        graphics.DrawImage(source, 0, 0, newWidth, newHeight);
                    }

                    // The output is always JPEG at quality 80, even when the input was PNG.
                    ImageCodecInfo jpegCodec = ImageCodecInfo.GetImageEncoders().First(c => c.FormatID == ImageFormat.Jpeg.Guid);
                    using (EncoderParameters parameters = new EncoderParameters(1))
                    using (MemoryStream destinationStream = new MemoryStream())
                    {
                        parameters.Param[0] = new EncoderParameter(System.Drawing.Imaging.Encoder.Quality, 80L);
                        destination.Save(destinationStream, jpegCodec, parameters);
                        return destinationStream.ToArray();
                    }
                }
            }
        }

        // Most phone cameras store the image rotated and record the real orientation in
        // the EXIF tag, so the image is rotated here to match it.
        static void ApplyExifOrientation(Image image)
        {
            if (!image.PropertyIdList.Contains(ExifOrientationTag)) return;
            System.Drawing.Imaging.PropertyItem item = image.GetPropertyItem(ExifOrientationTag);
            if (item == null || item.Value == null || item.Value.Length == 0) return;
            // Only the first byte of the value is read. Values 2 to 8 select the flip or rotation
            // that undoes the stored orientation, and 1 or any other value leaves the image as it
            // is.
            switch (item.Value[0])
            {
                case 2: image.RotateFlip(RotateFlipType.RotateNoneFlipX); break;
                case 3: image.RotateFlip(RotateFlipType.Rotate180FlipNone); break;
                case 4: image.RotateFlip(RotateFlipType.Rotate180FlipX); break;
                case 5: image.RotateFlip(RotateFlipType.Rotate90FlipX); break;
                case 6: image.RotateFlip(RotateFlipType.Rotate90FlipNone); break;
                case 7: image.RotateFlip(RotateFlipType.Rotate270FlipX); break;
                case 8: image.RotateFlip(RotateFlipType.Rotate270FlipNone); break;
            }
        }

        public static string TruncateDescription(string text)
        {
            // Null becomes an empty string, surrounding whitespace is trimmed and anything past
            // 510 characters is cut off.
            string trimmed = (text ?? string.Empty).Trim();
            return trimmed.Length <= MaxDocumentDescriptionLength ? trimmed : trimmed.Substring(0, MaxDocumentDescriptionLength);
        }
    }
}
