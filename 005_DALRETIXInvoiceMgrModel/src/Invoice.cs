/*
 * Holds the fields shared by every kind of issued invoice: number and book, machine-print and
 * tax-control codes, industry name, drawing time and drawer, total, bank, state,
 * red/export/upload/manual flags, invoice kind and the issuing taxpayer's details.
 * PassengerInvoice, TransportInvoice, UniversalInvoice and UsedcarInvoice derive from it and add
 * kind-specific fields. The full constructor sets only part of these fields. Clone copies every
 * property declared here onto another existing instance, so a derived object can take over a base
 * invoice's values.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
    /// <summary>
    /// The [Serializable] mark lets runtime serializers write the whole object, including the
    /// InvoiceBook it references. Each derived invoice class carries the same attribute.
    /// </summary>
    [Serializable]
    public class Invoice
    {
        /// <summary>
        ///  发票ID
        /// </summary>
        public string InvoiceId { get; set; }

        /// <summary>
        ///  发票簿信息
        /// </summary>
        public InvoiceBook InvoiceBookInfo { get; set; }

        /// <summary>
        ///  发票号码
        /// </summary>
        public string InvoiceNo { get; set; }

        /// <summary>
        ///  有确认联发票号码
        /// </summary>
        public string InvoiceWithNo { get; set; }
        
        /// <summary>
        ///  机打代码
        /// </summary>
        public string MachinePrintCode { get; set; }
        
        /// <summary>
        ///  机打号码
        /// </summary>
        public string MachinePrintNo { get; set; }

        /// <summary>
        ///  机器编号
        /// </summary>
        public string MachineNo { get; set; }

        /// <summary>
        ///  税控码
        /// </summary>
        public string TaxControlCode { get; set; }

        /// <summary>
        ///  消费品目--行业
        /// </summary>
        public string IndustryName { get; set; }

        /// <summary>
        /// 开票时间 
        /// </summary>
        public DateTime DrawTime { get; set; }
        
        /// <summary>
        /// 开票人员 
        /// </summary>
        public string Drawer { get; set; }
        
        /// <summary>
        /// 总金额(价税合计) 
        /// </summary>
        public double TotalMoney { get; set; }

        /// <summary>
        /// 开户行(支票持有银行)
        /// </summary>
        public string BankName { get; set; }

        /// <summary>
        /// 发票状态  正常(10)、作废(20)、废票(30)
        /// </summary>
        public InvoiceStateMode InvoiceState { get; set; }

        /// <summary>
        /// 是否红字发票
        /// </summary>
        public bool IsRed { get; set; }

        /// <summary>
        /// 是否导出
        /// </summary>
        public bool IsExport { get; set; }

        /// <summary>
        /// 是否上传
        /// </summary>
        public bool IsUpload { get; set; }

        /// <summary>
        /// 是否手工发票
        /// </summary>
        public bool IsHandInvoice { get; set; }

        /// <summary>
        ///  发票模式
        ///  用于冲红，导出，打印
        /// </summary>
        public InvoiceMode InvoiceMode { get; set; }

        /// <summary>
        /// 备注说明
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 开票单位
        /// </summary>
        public string TaxpayerName { get; set; }

        /// <summary>
        /// 纳税人识别号
        /// </summary>
        public string TaxpayerNo { get; set; }

        /// <summary>
        /// 开户单位地址
        /// </summary>
        public string TaxpayerAddr { get; set; }

        /// <summary>
        /// 开户单位电话
        /// </summary>
        public string TaxpayerTel { get; set; }

        /// <summary>
        /// 税务登记证机关编号
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        /// 是否已有红字发票(红冲使用)
        /// </summary>
        public bool HasRedInvoice { get; set; }
                
        /// <summary>
        /// InvoiceState and InvoiceMode stay at numeric 0, which is not a named value of either
        /// enum. For example, InvoiceState is neither Normal (10) nor WriteDump (20) until it is
        /// set.
        /// </summary>
        public Invoice() { }

        /// <summary>
        /// Sets 14 properties. InvoiceWithNo, the machine and tax-control codes, IndustryName,
        /// TotalMoney, the four Taxpayer name, number, address and phone fields, and HasRedInvoice
        /// are left at null, 0 or false. Set them afterwards if they are needed.
        /// </summary>
        public Invoice(string invoiceId, InvoiceBook bookInfo, string invoiceNo, DateTime drawTime,
                       string drawer,  string bankName, InvoiceStateMode invoiceState, bool isRed, bool isExport, 
                       bool isUpload, bool isHandInvoice, InvoiceMode invoiceMode, string remark, string taxpayerId)
        {
            InvoiceId = invoiceId;
            InvoiceBookInfo = bookInfo;
            InvoiceNo = invoiceNo;
            DrawTime = drawTime;
            Drawer = drawer;
            BankName = bankName;
            InvoiceState = invoiceState;
            IsRed = isRed;
            IsExport = isExport;
            IsUpload = isUpload;
            IsHandInvoice = isHandInvoice;
            InvoiceMode = invoiceMode;
            Remark = remark;
            TaxpayerId = taxpayerId;
        }

        /// <summary>
        /// 克隆当前实例
        /// </summary>
        /// <param name="invoiceInfo">克隆实例</param>
        public void Clone(Invoice invoiceInfo)
        {
            // Copies into the caller's instance rather than creating one, and returns nothing. A
            // null argument throws NullReferenceException on this line. All 26 properties declared
            // on Invoice are assigned. InvoiceBookInfo is a reference copy, so both invoices share
            // the same InvoiceBook object and a later change to it shows in both. If the target is
            // a derived type such as UniversalInvoice, its own members, like ProductList, are left
            // untouched.
            invoiceInfo.InvoiceId = this.InvoiceId;
            invoiceInfo.InvoiceBookInfo = this.InvoiceBookInfo;
            invoiceInfo.InvoiceNo = this.InvoiceNo;
            invoiceInfo.InvoiceWithNo = this.InvoiceWithNo;
            invoiceInfo.MachinePrintCode = this.MachinePrintCode;
            invoiceInfo.MachinePrintNo = this.MachinePrintNo;
            invoiceInfo.MachineNo = this.MachineNo;
            invoiceInfo.TaxControlCode = this.TaxControlCode;
            invoiceInfo.IndustryName = this.IndustryName;
            invoiceInfo.DrawTime = this.DrawTime;
            invoiceInfo.Drawer = this.Drawer;
            invoiceInfo.TotalMoney = this.TotalMoney;
            invoiceInfo.BankName = this.BankName;
            invoiceInfo.InvoiceState = this.InvoiceState;
            invoiceInfo.IsRed = this.IsRed;
            invoiceInfo.IsExport = this.IsExport;
            invoiceInfo.IsUpload = this.IsUpload;
            invoiceInfo.IsHandInvoice = this.IsHandInvoice;
            invoiceInfo.InvoiceMode = this.InvoiceMode;
            invoiceInfo.Remark = this.Remark;
            invoiceInfo.TaxpayerName = this.TaxpayerName;
            invoiceInfo.TaxpayerNo = this.TaxpayerNo;
            invoiceInfo.TaxpayerAddr = this.TaxpayerAddr;
            invoiceInfo.TaxpayerTel = this.TaxpayerTel;
            invoiceInfo.TaxpayerId = this.TaxpayerId;
            invoiceInfo.HasRedInvoice = this.HasRedInvoice;
        }
    }
}
