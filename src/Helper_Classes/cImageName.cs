using System;
using System.Drawing;
using System.IO;
using System.Security.Cryptography;

namespace WebOrderModule.Helper_Classes {
    /// <summary>
    /// A web item image loaded from the image folder: the picture, its file bytes and what the web
    /// store import needs (extension, base64 text, MD5 hash to notice a changed file).
    /// </summary>
    public class cImageName {
        public Image Image { get; private set; }
        public byte[] ImageBytes { get; private set; }
        /// <summary>File extension without the dot, lower case ("jpg").</summary>
        public string ImageExt { get; private set; }
        /// <summary>MD5 of the file bytes as lower-case hex.</summary>
        public string ImageHash { get; private set; }
        public string ImageBase64 { get; set; }
        /// <summary>Set when the hash differs from the one stored on the web item, so the image is sent.</summary>
        public bool ImageChanged { get; set; }

        public cImageName(string pFileName, Image pImage, byte[] pBytes) {
            Image = pImage;
            ImageBytes = pBytes;
            ImageExt = Path.GetExtension(pFileName ?? "").TrimStart('.').ToLowerInvariant();
            ImageBase64 = pBytes == null ? "" : Convert.ToBase64String(pBytes);
            if (pBytes != null) {
                using (MD5 md5 = MD5.Create()) ImageHash = BitConverter.ToString(md5.ComputeHash(pBytes)).Replace("-", "").ToLowerInvariant();
            }
        }

        /// <summary>
        /// A copy scaled to fit within the given size, keeping the aspect ratio.
        /// </summary>
        public Bitmap ResizeBitmap(int pWidth, int pHeight) {
            double scale = Math.Min((double)pWidth / Image.Width, (double)pHeight / Image.Height);
            int w = Math.Max(1, (int)(Image.Width * scale)), h = Math.Max(1, (int)(Image.Height * scale));
            Bitmap result = new Bitmap(w, h);
            using (Graphics g = Graphics.FromImage(result)) g.DrawImage(Image, 0, 0, w, h);
            return result;
        }
    }
}
