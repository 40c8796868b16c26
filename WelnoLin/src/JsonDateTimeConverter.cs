/*
 * Writes DateTime and nullable DateTime values as JSON integers counting whole milliseconds since
 * DateTimeExtensions.Epoch, and reads such integers back by adding them to that Epoch.
 */
using System;
using WelnoLin.Utility;
using Newtonsoft.Json;

namespace WelnoLin
{
    /// <summary>
    /// 时间类型的convert
    /// </summary>
    class JsonDateTimeConverter : JsonConverter
    {
        public override void WriteJson(JsonWriter writer, object value, JsonSerializer serializer)
        {
            if (value == null)
            {
                writer.WriteNull();
                return;
            }
            var time = (DateTime)value;
            // The cast to long truncates fractional milliseconds, so a round trip loses
            // sub-millisecond precision: a time 1.7 ms after Epoch is written as 1.
            writer.WriteValue((long)(time - DateTimeExtensions.Epoch).TotalMilliseconds);
        }

        public override object ReadJson(JsonReader reader, Type objectType, object existingValue, JsonSerializer serializer)
        {
            if (reader.TokenType == JsonToken.Null)
            {
                return null;
            }
            // Only integer tokens are accepted, so a date written as a string throws here.
            if (reader.TokenType != JsonToken.Integer)
            {
                throw new Exception($@"Unexpected token parsing date. Expected Integer, got {reader.TokenType}.");
            }
            var entityCreateTimestamp = (Int64)reader.Value;
            return DateTimeExtensions.Epoch.AddMilliseconds(entityCreateTimestamp);
        }

        public override bool CanConvert(Type objectType)
        {
            return objectType == typeof(DateTime) || objectType == typeof(DateTime?);
        }
    }
}
