/*
 * Writes and reads gzip files that begin with Common.CompressFileHeader, so a file without that
 * header is rejected, and converts objects to and from XML text. The string pair puts the header
 * in front of the text before encoding it, so the header bytes depend on the encoding passed. The
 * file pair writes the header as UTF-8 bytes ahead of the raw source bytes. Both readers throw
 * FieldAccessException when the header does not match. SerialiazeObject output is plain XML text
 * that CompressStringToFile can store and DeserializeObject can turn back into an object.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Text;
using System.Xml.Serialization;

namespace DALRETIX.InvoiceMgr.Util
{
    /// <summary>
    /// 文件压缩、解压及对象序列化
    /// </summary>
    public static class Compress
    {
        /// <summary>
        /// 将文件头加文本压缩保存到文件
        /// </summary>
        /// <param name="fileName">目标文件</param>
        /// <param name="text">文本</param>
        /// <param name="encoding">编码</param>
        public static void CompressStringToFile(string fileName, string text, Encoding encoding)
        {
            // The header is encoded with the text's encoding, so DecompressStringFromFile must be
            // given the same encoding to find it again.
            byte[] data = encoding.GetBytes(Common.CompressFileHeader + text);
            // Disposing the GZipStream also closes the FileStream from File.Create and writes the
            // gzip trailer; an existing file is overwritten.
            using (var zip = new GZipStream(File.Create(fileName), CompressionMode.Compress))
            {
                zip.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// 解压文件得到文本，文件头不符时抛出 FieldAccessException
        /// </summary>
        /// <param name="fileName">压缩文件</param>
        /// <param name="encoding">编码</param>
        public static string DecompressStringFromFile(string fileName, Encoding encoding)
        {
            using (var zip = new GZipStream(File.OpenRead(fileName), CompressionMode.Decompress))
            using (var reader = new StreamReader(zip, encoding))
            {
                // The whole decompressed text is held in memory before the header is checked.
                string text = reader.ReadToEnd();
                if (!text.StartsWith(Common.CompressFileHeader, StringComparison.Ordinal))
                {
                    throw new FieldAccessException("文件格式不正确！");
                }
                // Removes as many characters as the header has, leaving exactly the text that was
                // passed to CompressStringToFile.
                return text.Substring(Common.CompressFileHeader.Length);
            }
        }

        /// <summary>
        /// 压缩文件（备份），压缩数据以文件头开始
        /// </summary>
        /// <param name="sourceFile">源文件</param>
        /// <param name="destFile">压缩文件</param>
        public static void CompressFile(string sourceFile, string destFile)
        {
            // Always UTF-8 here, whatever the file content is, to match the byte count
            // DecompressFileCheckHeader reads back.
            byte[] header = Encoding.UTF8.GetBytes(Common.CompressFileHeader);
            using (var source = File.OpenRead(sourceFile))
            using (var zip = new GZipStream(File.Create(destFile), CompressionMode.Compress))
            {
                zip.Write(header, 0, header.Length);
                // The source bytes follow the header unchanged, inside the same gzip stream.
                source.CopyTo(zip);
            }
        }

        /// <summary>
        /// 校验文件头后解压文件（还原），文件头不符时抛出 FieldAccessException
        /// </summary>
        /// <param name="sourceFile">压缩文件</param>
        /// <param name="destFile">目标文件</param>
        public static void DecompressFileCheckHeader(string sourceFile, string destFile)
        {
            // A byte count, not a character count, because ReadBytes counts bytes.
            int length = Encoding.UTF8.GetByteCount(Common.CompressFileHeader);
            using (var zip = new GZipStream(File.OpenRead(sourceFile), CompressionMode.Decompress))
            {
                // The reader is left undisposed, because disposing it would close the gzip stream
                // that is still needed below. A file shorter than the header yields fewer bytes
                // and fails the comparison.
                byte[] header = new BinaryReader(zip).ReadBytes(length);
                if (Encoding.UTF8.GetString(header) != Common.CompressFileHeader)
                {
                    throw new FieldAccessException("备份文件格式不正确！");
                }
                // The destination is created only after the header passes, so a rejected backup
                // leaves any existing destination file untouched.
                using (var dest = File.Create(destFile))
                {
                    zip.CopyTo(dest);
                }
            }
        }

        /// <summary>
        /// 对象序列化为 XML 文本
        /// </summary>
        /// <param name="obj">对象</param>
        public static string SerialiazeObject(object obj)
        {
            using (var writer = new StringWriter())
            {
                // Serializes by the runtime type, so a derived object keeps its own public
                // members; a null obj throws NullReferenceException at GetType.
                new XmlSerializer(obj.GetType()).Serialize(writer, obj);
                return writer.ToString();
            }
        }

        /// <summary>
        /// XML 文本反序列化为对象（空文本为 null：备份中没有条目的节点是空的）
        /// </summary>
        /// <param name="xml">XML 文本</param>
        /// <param name="type">对象类型</param>
        public static object DeserializeObject(string xml, Type type)
        {
            // Both null and empty text give null, so callers must check the result before casting
            // it.
            if (string.IsNullOrEmpty(xml))
            {
                return null;
            }
            using (var reader = new StringReader(xml))
            {
                return new XmlSerializer(type).Deserialize(reader);
            }
        }
    }
}
