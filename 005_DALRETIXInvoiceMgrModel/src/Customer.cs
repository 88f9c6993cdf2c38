/*
 * Holds one customer record: id, name, code, address, phone, a flag for showing the customer when
 * an invoice is drawn, a state flag and the owning taxpayer's id. The class has a parameterless
 * constructor for filling properties one at a time and a full constructor that sets all eight
 * properties.
 */
using System;

namespace DALRETIX.InvoiceMgr.Model
{
     [Serializable]
    public class Customer
    {
        /// <summary>
        ///客户编号Id
        /// </summary>
        public string CustomerId { get; set; }
 
        /// <summary>
        ///客户名称CustomerName
        /// </summary>
        public string CustomerName { get; set; }

        /// <summary>
        /// 客户号码CustomerCode
        /// </summary>
        public string CustomerCode { get; set; }

        /// <summary>
        /// 客户地址Address
        /// </summary>
        public string Address { get; set; }
        
        /// <summary>
        /// 客户联系电话Tel
        /// </summary>
        public string Tel { get; set; }
        
        /// <summary>
        /// 是否开票时显示IsShowInForm
        /// </summary>
        public bool IsShowInForm { get; set; }

        /// <summary>
        /// 状态State
        /// </summary>
        public bool State { get; set; }

        /// <summary>
        ///税务登记证机关编号  TaxpayerId
        /// </summary>
        public string TaxpayerId { get; set; }

		public Customer(){}

        /// <summary>
        /// Each argument goes to the property of the same meaning, in parameter order. Nothing is
        /// checked, so null or empty strings are stored as given.
        /// </summary>
        public Customer(string customerId, string customerName, string customerCode, string address, string tel, bool isShowInForm, bool state , string taxpayerId)
        {
            CustomerId = customerId;
            CustomerName = customerName;
            CustomerCode = customerCode;
            Address = address;
            Tel = tel;
            IsShowInForm = isShowInForm;
            State = state;
            TaxpayerId = taxpayerId;
        }
    }
}
