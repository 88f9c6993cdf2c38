/*
 * Accepts digits, optionally followed by a point and one or two digits; signs, spaces, separators
 * and a bare trailing point fail. "12.5" passes and "12." fails.
 */
using System;
using System.Text.RegularExpressions;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 字符串格式验证
    /// </summary>
    public static class ValidateString
    {
        /// <summary>
        /// 是否为金额格式（非负，最多两位小数）
        /// </summary>
        /// <param name="text">字符串</param>
        public static bool ValidateMoney(string text)
        {
            return Regex.IsMatch(text, @"^\d+(\.\d{1,2})?$");
        }
    }
}
