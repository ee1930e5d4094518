using System.Drawing;
using System.IO;

namespace DRAVEVIO.Robotics.Tps.Resources
{
    /// <summary>
    /// Gives the images embedded in this assembly under their file names.
    /// </summary>
    internal class TpsResourceManager
    {
        /// <summary>
        /// Returns a new Image on each call, which the caller owns.
        /// </summary>
        public Image GetImage(string fileName)
        {
            using (Stream stream = typeof(TpsResourceManager).Assembly.GetManifestResourceStream(fileName))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
