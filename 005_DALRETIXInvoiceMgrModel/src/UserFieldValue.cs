/*
 * Holds one value entered for a user field on an invoice: its own id, the invoice id, the field
 * caption, the value as a string and an order number.
 */
using System;
namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
	public class UserFieldValue
	{
		public UserFieldValue(){}

		/// <summary>
		/// The argument userFieldText goes to FieldText. All five properties are set and none is
		/// checked.
		/// </summary>
		public UserFieldValue(string id, string invoiceId, string userFieldText, 
            string fieldValue, int orderId)
		{	
			Id = id;
			InvoiceId = invoiceId;
			FieldText = userFieldText;
			FieldValue = fieldValue;
			OrderId = orderId;
		}

        /// <summary>
        /// Id 
        /// </summary>
        public string Id { get; set; }

		/// <summary>
		///InvoiceId
		/// </summary>
		public string InvoiceId { get; set; }

		/// <summary>
		///FieldText
		/// </summary>
		public string FieldText { get; set; }

		/// <summary>
		///FieldValue
		/// </summary>
		public string FieldValue { get; set; }

		/// <summary>
		///OrderId
		/// </summary>
		public int OrderId { get; set; }
	}
}
