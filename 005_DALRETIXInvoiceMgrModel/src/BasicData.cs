using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class BasicData
    {
        /// <summary>
        ///  基础数据ID
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        ///  名称
        /// </summary>
        public string Content { get; set; }

        /// <summary>
        ///  基础数据编号
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// '备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// '分类
        /// </summary>
        public BasicDataMode DataMode { get; set; }

        /// <summary>
        ///  税务登记证机关编号
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        ///  是否默认
        /// </summary>
        public bool IsDefault { get; set; }
    }
}
