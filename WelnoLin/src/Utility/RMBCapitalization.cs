using System;
using System.Text;

namespace WelnoLin.Utility
{
    /// <summary>
    /// 人民币金额大写
    /// </summary>
    static class RMBCapitalization
    {
        const string Digits = "零壹贰叁肆伍陆柒捌玖";
        static readonly string[] Units = { "", "拾", "佰", "仟" };
        static readonly string[] GroupUnits = { "", "万", "亿", "兆", "京", "垓", "秭", "穰" };

        /// <summary>
        /// 将金额转换为大写, 四舍五入到分, 例如 1005.30 为 壹仟零伍元叁角
        /// </summary>
        public static string RMBAmount(decimal amount)
        {
            var negative = amount < 0;
            amount = Math.Round(Math.Abs(amount), 2, MidpointRounding.AwayFromZero);
            var yuan = decimal.Truncate(amount).ToString();
            var jiao = (int)(amount * 10 % 10);
            var fen = (int)(amount * 100 % 10);

            var sb = new StringBuilder();
            var zero = false;
            for (int i = 0; i < yuan.Length; i++)
            {
                var digit = yuan[i] - '0';
                var position = yuan.Length - 1 - i;
                if (digit == 0)
                {
                    zero = sb.Length > 0;
                }
                else
                {
                    if (zero)
                    {
                        sb.Append('零');
                    }
                    zero = false;
                    sb.Append(Digits[digit]).Append(Units[position % 4]);
                }
                // 每四位一节, 该节不全为零时加上节单位
                if (position % 4 == 0 && position > 0 && yuan.Substring(Math.Max(0, i - 3), Math.Min(4, i + 1)).Trim('0').Length > 0)
                {
                    sb.Append(GroupUnits[position / 4]);
                }
            }
            if (sb.Length > 0)
            {
                sb.Append('元');
            }

            if (jiao == 0 && fen == 0)
            {
                sb.Append(sb.Length == 0 ? "零元整" : "整");
            }
            else
            {
                if (jiao > 0)
                {
                    sb.Append(Digits[jiao]).Append('角');
                }
                else if (sb.Length > 0)
                {
                    sb.Append('零');
                }
                if (fen > 0)
                {
                    sb.Append(Digits[fen]).Append('分');
                }
            }
            return (negative ? "负" : "") + sb;
        }
    }
}
