using System;

namespace WelnoLin
{
    static class UriExtensions
    {
        /// <summary>
        /// Appends name=value to the query; a null value is sent empty.
        /// </summary>
        public static Uri AddParameter(this Uri uri, string name, string value)
        {
            var builder = new UriBuilder(uri);
            var pair = Uri.EscapeDataString(name) + "=" + Uri.EscapeDataString(value ?? "");
            builder.Query = builder.Query.Length > 1 ? builder.Query.Substring(1) + "&" + pair : pair;
            return builder.Uri;
        }
    }
}
