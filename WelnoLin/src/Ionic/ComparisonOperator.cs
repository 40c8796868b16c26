using System;
using System.ComponentModel;

namespace Ionic
{
    /// <summary>
    /// The comparisons a SizeCriterion makes; DotNetZip keeps its own copy internal.
    /// </summary>
    internal enum ComparisonOperator
    {
        [Description(">")]
        GreaterThan,
        [Description(">=")]
        GreaterThanOrEqualTo,
        [Description("<")]
        LesserThan,
        [Description("<=")]
        LesserThanOrEqualTo,
        [Description("=")]
        EqualTo,
        [Description("!=")]
        NotEqualTo
    }

    internal static class EnumUtil
    {
        /// <summary>
        /// The value's Description attribute, else its name.
        /// </summary>
        internal static string GetDescription(Enum value)
        {
            var field = value.GetType().GetField(value.ToString());
            var attributes = (DescriptionAttribute[])field.GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Length > 0 ? attributes[0].Description : value.ToString();
        }
    }
}
