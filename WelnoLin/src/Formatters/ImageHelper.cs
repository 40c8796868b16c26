using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Net;

namespace WelnoLin.Formatters
{
    public class ImageHelper
    {
        /// <summary>
        /// Loads the image and makes every pixel that matches the colour at (0,0) transparent.
        /// Returns null when loading fails. The caller owns the returned bitmap.
        /// </summary>
        public static Image 获取图片并背景透明(string url)
        {
            var image = LoadFromUrl(url);

            if (image == null)
                return null;

            // The source image is disposed once it has been copied into the new bitmap.
            using (image)
            {
                var bitmap = new Bitmap(image);
                bitmap.MakeTransparent(bitmap.GetPixel(0, 0));
                return bitmap;
            }
        }

        private static Image LoadFromUrl(string url)
        {
            if (string.IsNullOrWhiteSpace(url))
                return null;

            //如果是 data:image/png;base64,iVBORw0KGgoAAAA 这样的格式
            if (url.StartsWith("data:image/"))
            {
                try
                {
                    // Index 1 after splitting on ',' is the base64 payload. A URI without a comma
                    // throws and returns null.
                    var base64Data = url.Split(',');
                    byte[] bytes = Convert.FromBase64String(base64Data[1]);
                    var ms = new MemoryStream(bytes, 0, bytes.Length);
                    ms.Write(bytes, 0, bytes.Length);
                    // The stream is left open because GDI+ needs it for the lifetime of an image
                    // created from a stream.
                    return Image.FromStream(ms);
                }
                catch
                {
                    return null;
                }
            }
            else
            {
                //逻辑重构从API中下载图片->有可能碰到错误格式的数据对象引用未设置,EOF,无效参数此类错误
                try
                {
                    // Any download or decode error returns null.
                    using (var webClient = new WebClient())
                    {
                        using (var stream = new MemoryStream(webClient.DownloadData(url)))
                        {
                            using (Image image = Image.FromStream(stream))
                            {
                                // Re-saving as PNG and loading from a file yields an image that
                                // does not depend on the download stream. FromFile keeps the temp
                                // file locked while the image lives.
                                var tempFile = Path.GetTempFileName();
                                image.Save(tempFile, ImageFormat.Png);
                                return Image.FromFile(tempFile);
                            }
                        }
                    }
                }
                catch
                {
                    return null;
                }
            }
        }
    }
}
