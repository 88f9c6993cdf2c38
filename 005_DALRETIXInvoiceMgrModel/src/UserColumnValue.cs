/*
 * A UserFieldValue with an added RowIndex. UniversalInvoice uses it as the value type of
 * UserColumnValueList.
 */
using System;
namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
	public class UserColumnValue:UserFieldValue
	{
		public UserColumnValue(){}

		/// <summary>
		///行号
		/// </summary>
		public int RowIndex { get; set; }
	}
}
