/*
 * Describes one industry entry: id, name, code, a money cap, a page limit, a discount, a rate, the
 * owning taxpayer's id and a state flag. Invoice keeps only the industry's name as text in
 * IndustryName, while InvoiceType_Industry links a whole Industry object to an InvoiceType.
 */
using System;


namespace DALRETIX.InvoiceMgr.Model
{
     [Serializable]
    public class Industry
    {
        /// <summary>
        /// IndustryId
        /// </summary>
        public string IndustryId { get; set; }
 
        /// <summary>
        /// IndustryName
        /// </summary>
        public string IndustryName { get; set; }

        /// <summary>
        /// IndustryCode
        /// </summary>
        public string IndustryCode { get; set; }

        /// <summary>
        /// MaxMoney
        /// </summary>
        public double MaxMoney { get; set; }
        

        /// <summary>
        /// LimitedPages
        /// </summary>
        public int LimitedPages { get; set; }

        /// <summary>
        /// Discount
        /// </summary>
        public double Discount { get; set; }

        /// <summary>
        /// Rat  税率
        /// </summary>
        public double Rat { get; set; }

        /// <summary>
        /// TaxpayerId
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public bool State { get; set; }

        /// <summary>
        /// Numbers start at 0, strings at null and State at false.
        /// </summary>
        public Industry() { }

        /// <summary>
        /// Sets eight of the nine properties. The argument disocunt goes to Discount. State is not
        /// a parameter, so it keeps its default false.
        /// </summary>
        public Industry(string industryId, string industryName, string industryCode, double maxMoney, int limitedPages,
            double disocunt, double rat, string taxpayerId)
        {
            IndustryId = industryId;
            IndustryName = industryName;
            IndustryCode = industryCode;
            MaxMoney = maxMoney;
            LimitedPages = limitedPages;
            Discount = disocunt;
            Rat = rat;
            TaxpayerId = taxpayerId;
        }
    }
}
