using System;
using System.Linq;

namespace WelnoLin.Utility
{
    static class ImageHelper
    {
        static readonly string[] ImageExtensions = { ".jpg", ".jpeg", ".png", ".gif", ".bmp" };

        /// <summary>
        /// Whether an extension such as ".JPG" names an image; null or empty is not one.
        /// </summary>
        public static bool IsImageExtension(string extension)
        {
            return ImageExtensions.Contains(extension ?? "", StringComparer.OrdinalIgnoreCase);
        }
    }
}
