using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace Plgn_OpenCV_Object.Extensions
{
    public static class ImageExtensions
    {
        /// <summary>
        /// The picture as a WPF BitmapSource, decoded at once so that neither the stream nor the
        /// image is needed afterwards.
        /// </summary>
        public static ImageSource ToImageSource(this System.Drawing.Image image)
        {
            using var stream = new MemoryStream();
            image.Save(stream, System.Drawing.Imaging.ImageFormat.Png);
            stream.Position = 0;
            return BitmapFrame.Create(stream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
        }
    }
}
