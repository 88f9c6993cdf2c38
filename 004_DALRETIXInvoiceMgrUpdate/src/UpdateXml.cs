/*
 * Holds the update details that CheckUpdate.Check copies from the server manifest, and locates
 * that manifest. GetUpdateUrl reads Update.cfg from the application folder, decompresses it as
 * UTF-8 text, takes the Update/UpdateUrl element and decrypts its value.
 */
using System;
using System.Text;
using System.Xml;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Update
{
    public class UpdateXml
    {
        /// <summary>
        /// 更新地址
        /// </summary>
        public string Url
        {
            get;
            set;
        }

        /// <summary>
        /// 更新文件URL
        /// </summary>
        public string UpdateFileUrl
        {
            get;
            set;
        }

        /// <summary>
        /// 更新文件大小
        /// </summary>
        public int UpdateFileSize
        {
            get;
            set;
        }

        /// <summary>
        /// 是否强制更新
        /// </summary>
        public bool UpdateState
        {
            get;
            set;
        }

        /// <summary>
        /// 更新日期
        /// </summary>
        public DateTime UpdateDate
        {
            get;
            set;
        }

        /// <summary>
        /// 最新版本
        /// </summary>
        public string LatestVersion
        {
            get;
            set;
        }

        /// <summary>
        /// 更新内容
        /// </summary>
        public string UpdateContent
        {
            get;
            set;
        }

        public UpdateXml()
        {

        }

        /// <summary>
        /// 从配置文件中获取更新的URL地址
        /// </summary>
        /// <returns></returns>
        public string GetUpdateUrl()
        {
            try
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                // The format string adds no separator, so Common.AppFullPath must already end with
                // one.
                doc.LoadXml(Compress.DecompressStringFromFile(string.Format(@"{0}Update.cfg", Common.AppFullPath), Encoding.UTF8));
                XmlNode node = doc.SelectSingleNode("Update/UpdateUrl");
                // A missing UpdateUrl element leaves node null. That case, and any load or decrypt
                // failure, falls to the catch below.
                return Encryptor.Decrypt(node.InnerText.Trim());
            }
            catch
            {
                // Fixed address returned whenever the config cannot be read, parsed or decrypted.
                return @"http://update.example:7001/file/update/updateservice.xml";
            }
        }

        public void ReadUpdateXml()
        { 

        }
    }
}
