/*
 * Describes one invoice book: id and name, the InvoiceType it belongs to, a category code, the
 * integers StartNo, EndNo and NextNo, default and finished flags, a CollarVotesTime timestamp and
 * a state flag. Invoice points to its book through InvoiceBookInfo. The three numbers are plain
 * properties, and no code here relates them to each other.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class InvoiceBook
    {
        /// <summary>
        /// BookId
        /// </summary>
        public string BookId { get; set; }

        /// <summary>
        /// BookName
        /// </summary>
        public string BookName { get; set; }

        /// <summary>
        /// InvoiceTypeId
        /// </summary>
        public InvoiceType InvoiceTypeInfo { get; set; }

        /// <summary>
        /// CatagoryCode
        /// </summary>
        public string CatagoryCode { get; set; }

        /// <summary>
        /// StartNo
        /// </summary> 
        public int StartNo { get; set; }

        /// <summary>
        /// EndNo
        /// </summary>
        public int EndNo { get; set; }

        /// <summary>
        /// NextNo
        /// </summary>
        public int NextNo { get; set; }

        /// <summary>
        /// IsDefault
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// IsFinished
        /// </summary>
        public bool IsFinished { get; set; }

        /// <summary>
        /// CollarVotesTime
        /// </summary>
        public DateTime CollarVotesTime { get; set; }

        /// <summary>
        ///  状态
        /// </summary>
        public bool State { get; set; }


        /// <summary>
        /// InvoiceTypeInfo starts null, the three numbers start at 0 and CollarVotesTime starts at
        /// DateTime.MinValue.
        /// </summary>
        public InvoiceBook() { }

        /// <summary>
        /// Sets ten of the eleven properties. State is not a parameter, so it stays false. startNo,
        /// endNo and nextNo are stored as given without being compared.
        /// </summary>
        public InvoiceBook(
                            string bookId, string bookName, InvoiceType invoiceTypeInfo, string catagoryCode, 
                            int startNo, int endNo, int nextNo, bool isDefault, bool isFinished, 
                            DateTime collarVotesTime)
        {
            BookId = bookId;
            BookName = bookName;
            InvoiceTypeInfo = invoiceTypeInfo;
            CatagoryCode = catagoryCode;
            StartNo = startNo;
            EndNo = endNo;
            NextNo = nextNo;
            IsDefault = isDefault;
            IsFinished = isFinished;
            CollarVotesTime = collarVotesTime;
        }
    }
}
