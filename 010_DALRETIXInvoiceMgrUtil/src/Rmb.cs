/*
 * Converts an amount into the uppercase Chinese form used on invoices. The absolute value is
 * rounded to whole cents. The yuan part is then written digit by digit, with a unit for each place
 * inside a four-digit group and a group name after each nonzero group, and jiao and fen are added
 * last.
 */
using System;
using System.Text;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 人民币金额大写
    /// </summary>
    public static class Rmb
    {
        private const string Digits = "零壹贰叁肆伍陆柒捌玖";
        private static readonly string[] Units = { "", "拾", "佰", "仟" };
        private static readonly string[] Sections = { "", "万", "亿", "万亿" };

        /// <summary>
        /// 金额转为大写（负数前加“负”，红字发票用）
        /// </summary>
        /// <param name="money">金额</param>
        /// <example>1200 → 壹仟贰佰元整；-10.05 → 负壹拾元零伍分</example>
        public static string ToUpper(double money)
        {
            // The amount becomes a decimal before scaling, so the cents are rounded from the
            // decimal value; 10.05 gives 1005 cents, and midpoints round away from zero.
            long cents = (long)Math.Round((decimal)Math.Abs(money) * 100, MidpointRounding.AwayFromZero);
            long yuan = cents / 100;
            int jiao = (int)(cents / 10 % 10), fen = (int)(cents % 10);

            // The minus word is written only when something nonzero is left after rounding, so
            // -0.001 gives 零元整 without it.
            var result = new StringBuilder(cents > 0 && money < 0 ? "负" : "");
            string digits = yuan.ToString();
            // zero records skipped zero digits, so that a single 零 goes in front of the next
            // nonzero digit: 1005 gives 壹仟零伍.
            bool zero = false;
            for (int i = 0; yuan > 0 && i < digits.Length; i++)
            {
                int d = digits[i] - '0', pos = digits.Length - 1 - i;
                if (d == 0)
                {
                    zero = true;
                }
                else
                {
                    if (zero) result.Append('零');
                    zero = false;
                    result.Append(Digits[d]).Append(Units[pos % 4]);
                }
                // 每四位一节，该节非零时加节名（万、亿）
                if (pos % 4 == 0 && yuan / (long)Math.Pow(10000, pos / 4) % 10000 != 0)
                {
                    // Example: for 20000, the digit 2 sits at pos 4; 20000/10000%10000 = 2 is
                    // nonzero, so 万 follows, which leads to 贰万元整.
                    result.Append(Sections[pos / 4]);
                }
            }
            if (yuan > 0) result.Append('元');

            // A whole amount ends with 整; zero yuan and zero cents give 零元整.
            if (jiao == 0 && fen == 0) return result.Append(yuan > 0 ? "整" : "零元整").ToString();
            if (jiao > 0) result.Append(Digits[jiao]).Append('角');
            else if (yuan > 0) result.Append('零');
            if (fen > 0) result.Append(Digits[fen]).Append('分');
            return result.ToString();
        }
    }
}
