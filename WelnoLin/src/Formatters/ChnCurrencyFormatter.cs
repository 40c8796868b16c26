using WelnoLin.Utility;

namespace WelnoLin.Formatters
{
    /// <summary>
    /// 中文货币格式
    /// </summary>
    public class ChnCurrencyFormatter
    {
        /// <summary>
        /// 金额转换大写
        /// </summary>
        /// <param name="value">金额类型(decimal等)</param>
        /// <returns></returns>
        public static string 金额转换大写(object value)
        {
            // If value is null, val stays 0 and is converted as zero.
            decimal val = 0;
            // Report expressions can pass a FastReport Variant, so it is unwrapped before the type
            // checks.
            if (value is FastReport.Variant variant)
            {
                value = variant.Value;
            }

            if (value is decimal decimalValue)
            {
                val = decimalValue;
            }
            else if (value is double doubleValue)
            {
                val = (decimal)doubleValue;
            }
            else if (value is float floatValue)
            {
                val = (decimal)floatValue;
            }
            else if (value is int intValue)
            {
                val = intValue;
            }
            else if (value is long longValue)
            {
                val = longValue;
            }
            else if (value != null)
            {
                // Other types, such as strings, are parsed with the current culture. Unparsable
                // text yields an empty string.
                if (!decimal.TryParse(value.ToString(), out val)) return "";
            }

            // Any conversion failure prints as an empty string instead of breaking the report.
            try
            {
                return RMBCapitalization.RMBAmount(val);
            }
            catch
            {
                return "";
            }
        }
    }
}
