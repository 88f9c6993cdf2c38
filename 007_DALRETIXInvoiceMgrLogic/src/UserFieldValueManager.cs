/*
 * Writes and reads values of user-defined fields through one IUserFieldValueService. The list
 * Insert loops over the items and calls the single-item Insert for each, which forwards it to the
 * service. The two queries return the values for one invoice or for all invoices.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 自定义字段值
    /// </summary>
    public class UserFieldValueManager
    {
        private readonly IUserFieldValueService service = OledbDataFactory.CreateUserFieldValueService();

        /// <summary>
        /// 插入自定义字段值列表
        /// </summary>
        /// <param name="userFieldValueList"></param>
        public void Insert(IList<UserFieldValue> userFieldValueList)
        {
            try
            {
                // A null list is a no-op; an empty list also writes nothing because the loop body
                // never runs.
                if (userFieldValueList == null) { return; }
                // Items are written in list order; an exception from one stops the loop and leaves
                // the earlier items in place.
                foreach (UserFieldValue userFieldValueInfo in userFieldValueList)
                {
                    this.Insert(userFieldValueInfo);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入自定义字段值
        /// </summary>
        /// <param name="userFieldValueInfo"></param>
        public void Insert(UserFieldValue userFieldValueInfo)
        {
            try
            {
                service.Insert(userFieldValueInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询发票自定义字段值列表
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public IList<UserFieldValue> SelectUserFieldValueList(Invoice invoiceInfo)
        {
            try
            {
                // Which value rows belong to the invoice is decided by the service from the
                // Invoice object passed in.
                return service.SelectUserFieldValueList(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询自定义字段值列表
        /// </summary>
        /// <returns></returns>
        public IList<UserFieldValue> SelectAllUserFieldValue()
        {
            try
            {
                return service.SelectAllUserFieldValue();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
