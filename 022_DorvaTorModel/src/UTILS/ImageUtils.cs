/*
 * Decodes image bytes into a frozen WPF BitmapImage, returning null for null or empty input.
 */
using System.IO;
using System.Windows.Media.Imaging;

namespace DorvaTor.Model.UTILS
{
    public class ImageUtils
    {
        public static BitmapImage LoadImage(byte[] imageData)
        {
            if (imageData == null || imageData.Length == 0) return null;
            var image = new BitmapImage();
            using (var mem = new MemoryStream(imageData))
            {
                mem.Position = 0;
                image.BeginInit();
                image.CreateOptions = BitmapCreateOptions.PreservePixelFormat;
                // OnLoad reads every pixel during EndInit, which is what lets the stream be
                // disposed when the using block ends.
                image.CacheOption = BitmapCacheOption.OnLoad;
                image.UriSource = null;
                image.StreamSource = mem;
                image.EndInit();
            }
            // Freezing makes the bitmap read-only and usable from threads other than the one that
            // built it.
            image.Freeze();
            return image;
        }
    }
}
