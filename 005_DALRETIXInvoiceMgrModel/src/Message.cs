using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class Message
    {
        /// <summary>
        /// 来自Message表Id 
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        /// MessageId
        /// </summary>
        public int MessageId { get; set; }

        /// <summary>
        /// Title
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// Caption
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// Content
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        /// Url
        /// </summary>
        public string Url { get; set; }

        /// <summary>
        /// PublishDate
        /// </summary>
        public DateTime PublishDate { get; set; }

        /// <summary>
        /// Dendline
        /// </summary>
        public DateTime Dendline { get; set; }

        /// <summary>
        /// DownloadDate
        /// </summary>
        public DateTime DownloadDate { get; set; }

        /// <summary>
        /// Remark
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// State
        /// </summary>
        public bool State { get; set; }

        /// <summary>
        /// 税务登记证机关编号
        /// </summary>
        public string TaxpayerId { get; set; }
    }
}
