/*
 * Encrypts and decrypts strings with DES, using the same eight bytes as both key and IV under the
 * provider's default CBC mode and PKCS7 padding. Equal plaintexts therefore always give equal
 * Base64 ciphertext, and Decrypt reverses Encrypt. Null or empty input gives an empty string in
 * both directions.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 字符串加密解密（固定密钥，同一明文得到同一密文，可用于查询条件）
    /// </summary>
    public static class Encryptor
    {
        /// <summary>
        /// DES needs exactly 8 key bytes; these 8 ASCII bytes also serve as the IV below.
        /// </summary>
        private static readonly byte[] Key = Encoding.ASCII.GetBytes("dalretix");

        /// <summary>
        /// 加密，返回 Base64 文本
        /// </summary>
        /// <param name="text">明文</param>
        public static string Encrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            byte[] data = Encoding.UTF8.GetBytes(text);
            using (var des = new DESCryptoServiceProvider())
            {
                return Convert.ToBase64String(des.CreateEncryptor(Key, Key).TransformFinalBlock(data, 0, data.Length));
            }
        }

        /// <summary>
        /// 解密 Base64 文本
        /// </summary>
        /// <param name="text">密文</param>
        public static string Decrypt(string text)
        {
            if (string.IsNullOrEmpty(text)) return "";
            // Text that Encrypt did not produce can throw FormatException here or
            // CryptographicException in TransformFinalBlock.
            byte[] data = Convert.FromBase64String(text);
            using (var des = new DESCryptoServiceProvider())
            {
                return Encoding.UTF8.GetString(des.CreateDecryptor(Key, Key).TransformFinalBlock(data, 0, data.Length));
            }
        }
    }
}
