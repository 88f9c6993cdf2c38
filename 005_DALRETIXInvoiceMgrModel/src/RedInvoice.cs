using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class RedInvoice
    {
        /// <summary>
        ///  Id
        /// </summary>
        public string Id { get; set; }

        /// <summary>
        ///  InvoiceId
        /// </summary>
        public string InvoiceId { get; set; }

        /// <summary>
        ///  BlueInvoiceId
        /// </summary>
        public string BlueInvoiceId { get; set; }

        /// <summary>
        ///  BlueCatagoryCode
        /// </summary>
        public string BlueCatagoryCode { get; set; }

        /// <summary>
        ///  BlueInvoiceNo
        /// </summary>
        public string BlueInvoiceNo { get; set; }
    }
}
