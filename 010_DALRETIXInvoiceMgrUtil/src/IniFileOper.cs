/*
 * Reads and writes key=value lines grouped under [section] lines in a UTF-8 text file. Every call
 * reads the whole file, and every write rewrites it, so nothing is cached between calls. Section
 * headers match the trimmed line exactly, and keys match after trimming around the '='; both
 * comparisons are case-sensitive.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// INI 文件读写
    /// </summary>
    public class IniFileOper
    {
        private readonly string fileName;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="iniPath">INI 文件路径</param>
        public IniFileOper(string iniPath)
        {
            fileName = iniPath;
        }

        /// <summary>
        /// 写入键值，节或键不存在时添加
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public void IniWriteValue(string section, string key, string value)
        {
            var lines = new List<string>(File.Exists(fileName) ? File.ReadAllLines(fileName, Encoding.UTF8) : new string[0]);
            // The trimmed line must equal "[" + section + "]"; for section Db that is "[Db]", not
            // "[ Db ]". A missing section is appended at the end of the file.
            int start = lines.FindIndex(l => l.Trim() == "[" + section + "]");
            if (start < 0)
            {
                lines.Add("[" + section + "]");
                start = lines.Count - 1;
            }
            // The section runs up to the next line that starts with '[' after trimming, or to the
            // end of the file.
            int end = lines.FindIndex(start + 1, l => l.Trim().StartsWith("["));
            if (end < 0) end = lines.Count;
            // Searches only the lines between the header and the end. Example: a header at index 2
            // and the next header at 5 give a search of indexes 3 and 4 (count 5-2-1=2). Lines
            // without '=' have a null key and never match.
            int line = lines.FindIndex(start + 1, end - start - 1, l => KeyOf(l) == key);
            // Only the first matching key is replaced, and the line loses its original spacing.
            if (line >= 0)
                lines[line] = key + "=" + value;
            else
                lines.Insert(end, key + "=" + value);
            File.WriteAllLines(fileName, lines.ToArray(), Encoding.UTF8);
        }

        /// <summary>
        /// 读取键值，不存在时返回空字符串
        /// </summary>
        /// <param name="section">节</param>
        /// <param name="key">键</param>
        public string IniReadValue(string section, string key)
        {
            // A missing file, section or key all give "", so an empty value and a missing one
            // cannot be told apart.
            if (!File.Exists(fileName)) return "";
            bool inSection = false;
            foreach (string line in File.ReadAllLines(fileName, Encoding.UTF8))
            {
                string text = line.Trim();
                if (text.StartsWith("["))
                    inSection = text == "[" + section + "]";
                else if (inSection && KeyOf(text) == key)
                    return text.Substring(text.IndexOf('=') + 1).Trim();
            }
            return "";
        }

        /// <summary>
        /// Returns the trimmed text before the first '=', or null when the line has no '='.
        /// </summary>
        private static string KeyOf(string line)
        {
            int pos = line.IndexOf('=');
            return pos < 0 ? null : line.Substring(0, pos).Trim();
        }
    }
}
