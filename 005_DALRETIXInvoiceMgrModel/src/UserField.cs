/*
 * Defines one user-defined field: id, caption, the invoice type code it applies to, whether it is
 * a single field or a column (UserFieldMode), a state flag, a sort order and the taxpayer's id.
 * UserFieldValue records carry the caption text rather than FieldId.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class UserField
    {
        /// <summary>
        ///Id
        /// </summary>
        public string FieldId { get; set; }

        /// <summary>
        ///字段标题
        /// </summary>
        public string FieldText { get; set; }

        /// <summary>
        ///发票类型编号
        /// </summary>
        public string InvoiceTypeCode { get; set; }

        /// <summary>
        ///所属模式
        /// </summary>
        public UserFieldMode FieldMode { get; set; }

        /// <summary>
        ///状态
        /// </summary>
        public bool State { get; set; }

        /// <summary>
        ///排序
        /// </summary>
        public int OrderId { get; set; }

        /// <summary>
        ///  税务登记证机关编号
        /// </summary>
        public string TaxpayerId { get; set; }

        /// <summary>
        /// FieldMode starts at UserField (0), State at false and OrderId at 0.
        /// </summary>
        public UserField() { }

        /// <summary>
        /// Sets all seven properties from the arguments in parameter order, with no checks.
        /// </summary>
        public UserField(string fieldId, string fieldText, string invoiceTypeCode, UserFieldMode fieldMode, bool state, int orderId, string taxpayerId)
        {
            FieldId = fieldId;
            FieldText = fieldText;
            InvoiceTypeCode = invoiceTypeCode;
            FieldMode = fieldMode;
            State = state;
            OrderId = orderId;
            TaxpayerId = taxpayerId;
        }
    }
}
