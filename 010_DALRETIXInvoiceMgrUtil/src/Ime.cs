/*
 * Helpers for numeric input: they format doubles for display and map full-width characters, as
 * typed in full-width mode, to their ASCII forms. ToNumber maps only digits, decimal points and
 * minus signs. ConvertSBCcaseToDBCcase maps the whole full-width ASCII block. FullDigitsToHalf
 * applies only the digit rule across a string.
 */
using System;
using System.Text;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 输入法全角/半角转换及数字格式化
    /// </summary>
    public static class Ime
    {
        /// <summary>
        /// 数字格式化：至少两位小数，最多五位（单价、数量的输入精度）
        /// </summary>
        /// <param name="value">数值</param>
        public static string DoubleFormat(double value)
        {
            // Example: 3 gives "3.00" and 1.234567 gives "1.23457", rounded at the fifth place;
            // the decimal separator follows the current culture.
            return value.ToString("0.00###");
        }

        /// <summary>
        /// 数字格式化为指定小数位数
        /// </summary>
        /// <param name="value">数值</param>
        /// <param name="precision">小数位数</param>
        public static string DoubleFormat(double value, int precision)
        {
            return value.ToString("F" + precision);
        }

        /// <summary>
        /// 全角数字、小数点、负号转为半角，其它字符不变
        /// </summary>
        /// <param name="c">字符</param>
        public static char ToNumber(char c)
        {
            // Full-width digits are contiguous like ASCII ones, so the offset from '０' maps, for
            // example, '７' to '7'.
            if (c >= '０' && c <= '９') return (char)(c - '０' + '0');
            // The ideographic full stop is also accepted as a decimal point.
            if (c == '．' || c == '。') return '.';
            if (c == '－') return '-';
            return c;
        }

        /// <summary>
        /// 全角字符转为半角
        /// </summary>
        /// <param name="c">字符</param>
        public static char ConvertSBCcaseToDBCcase(char c)
        {
            if (c == '\u3000') return ' ';
            // U+FF01 to U+FF5E mirror ASCII 0x21 to 0x7E at a fixed distance of 0xFEE0; for
            // example, 'Ａ' (U+FF21) becomes 'A' (0x41). U+3000 above is the full-width space.
            if (c >= '\uFF01' && c <= '\uFF5E') return (char)(c - 0xFEE0);
            return c;
        }

        /// <summary>
        /// 字符串中的全角数字转为半角
        /// </summary>
        /// <param name="text">字符串</param>
        public static string FullDigitsToHalf(string text)
        {
            var result = new StringBuilder(text);
            for (int i = 0; i < result.Length; i++)
            {
                // Only digits change here; full-width points and minus signs stay as they are,
                // unlike in ToNumber.
                if (result[i] >= '０' && result[i] <= '９') result[i] = (char)(result[i] - '０' + '0');
            }
            return result.ToString();
        }
    }
}
