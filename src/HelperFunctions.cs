using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

namespace invoke_AMTGuiEditor
{
    /// <summary>
    /// Converts images to and from the bytes that ctrlProperties.ImageBytes writes to XML.
    /// </summary>
    public static class HelperFunctions
    {
        public static byte[] ImageToBytes(Image image)
        {
            if (image == null) { return null; }
            using (MemoryStream ms = new MemoryStream())
            {
                image.Save(ms, ImageFormat.Png);
                return ms.ToArray();
            }
        }

        /// <summary>
        /// The stream is left open, as an Image read from a stream needs it for its lifetime.
        /// </summary>
        public static Image ImageFromBytes(byte[] bytes)
        {
            if (bytes == null) { return null; }
            return Image.FromStream(new MemoryStream(bytes));
        }
    }
}
