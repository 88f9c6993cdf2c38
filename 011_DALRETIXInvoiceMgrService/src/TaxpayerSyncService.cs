/*
 * Talks to a central server whose base address comes from the appSettings key
 * TaxpayerSyncCentreUrl. Upload posts the taxpayer passed to the constructor as XML.
 * DownloadMessage fetches XML and deserializes it into a Message. A WebException becomes false or
 * null instead of propagating, but other exceptions still reach the caller.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Service
{
    /// <summary>
    /// 与纳税人中心同步：上传纳税人信息，下载中心通知
    /// </summary>
    public class TaxpayerSyncService
    {
        /// <summary>
        /// 配置文件appSettings中纳税人中心地址的键
        /// </summary>
        private const string CentreUrlKey = "TaxpayerSyncCentreUrl";

        /// <summary>
        /// Set only by the one-argument constructor. With the parameterless constructor it stays
        /// null, and Upload then throws NullReferenceException during serialization, which the
        /// WebException catch does not handle.
        /// </summary>
        private readonly Taxpayer taxpayerInfo;

        public TaxpayerSyncService() { }

        public TaxpayerSyncService(Taxpayer taxpayerInfo)
        {
            this.taxpayerInfo = taxpayerInfo;
        }

        /// <summary>
        /// 纳税人中心上的地址
        /// </summary>
        /// <param name="relativeUrl">相对中心地址的路径</param>
        private static Uri CentreUri(string relativeUrl)
        {
            // A missing key gives null, and the Uri constructor then throws ArgumentNullException,
            // outside the WebException catch. Resolution drops the base's last segment unless the
            // base ends in '/': ".../api/" with "taxpayer" gives ".../api/taxpayer", but ".../api"
            // gives ".../taxpayer".
            return new Uri(new Uri(ConfigurationManager.AppSettings[CentreUrlKey]), relativeUrl);
        }

        /// <summary>
        /// 上传纳税人信息
        /// </summary>
        /// <returns>中心接收成功返回true</returns>
        public bool Upload()
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    // UploadString sends a POST with the UTF-8 XML, and the response body is
                    // ignored.
                    client.UploadString(CentreUri("taxpayer"), Compress.SerialiazeObject(taxpayerInfo));
                }
                // A non-success HTTP status raises WebException, so true means the server answered
                // with success.
                return true;
            }
            catch (WebException)
            {
                return false;
            }
        }

        /// <summary>
        /// 下载编号大于messageId的最新通知
        /// </summary>
        /// <param name="messageId">本地最近消息的编号</param>
        /// <returns>没有新通知或中心不可用时返回null</returns>
        public Message DownloadMessage(int messageId)
        {
            try
            {
                using (WebClient client = new WebClient { Encoding = Encoding.UTF8 })
                {
                    string xml = client.DownloadString(CentreUri("message?id=" + messageId));
                    // An empty body means there is no new message. XML that does not fit Message
                    // throws InvalidOperationException, which is not caught here.
                    return string.IsNullOrEmpty(xml) ? null : Compress.DeserializeObject(xml, typeof(Message)) as Message;
                }
            }
            catch (WebException)
            {
                return null;
            }
        }
    }
}
