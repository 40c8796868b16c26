using System;

namespace WelnoLin.Utility
{
    static class DateTimeExtensions
    {
        /// <summary>
        /// 1970-01-01 UTC, the origin of the server's millisecond timestamps.
        /// </summary>
        public static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
    }
}
