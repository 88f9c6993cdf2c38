/*
 * Writes and reads user-defined column values for invoices through one IUserColumnValueService.
 * The dictionary Insert walks the values and hands each to the single-item Insert, which forwards
 * it to the service. Reads return dictionaries built by the service, and exceptions from the
 * service reach the caller.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 用户自定义列值
    /// </summary>
    public class UserColumnValueManager
    {
        private readonly IUserColumnValueService service = OledbDataFactory.CreateUserColumnValueService();

        /// <summary>
        /// 插入用户自定义列值列表
        /// </summary>
        /// <param name="userColumnValueList"></param>
        public void Insert(Dictionary<string, UserColumnValue> userColumnValueList)
        {
            try
            {
                // A null dictionary is treated as nothing to insert rather than as an error.
                if (userColumnValueList == null) { return; }
                // Only the values are inserted; the keys are not used. Items go in dictionary
                // enumeration order, and if one insert throws, the loop stops with the earlier
                // items already written.
                foreach (UserColumnValue item in userColumnValueList.Values)
                {
                    this.Insert(item);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 插入用户自定义列值
        /// </summary>
        /// <param name="userColumnValueInfo"></param>
        public void Insert(UserColumnValue userColumnValueInfo)
        {
            try
            {
                service.Insert(userColumnValueInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询某发票对应的用户自定义列值列表
        /// </summary>
        /// <param name="invoiceInfo"></param>
        /// <returns></returns>
        public Dictionary<string, UserColumnValue> SelectUserColumnValueList(Invoice invoiceInfo)
        {
            try
            {
                // Returns the keyed collection for one invoice exactly as the service builds it.
                return service.SelectUserColumnValueList(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有用户自定义列值
        /// </summary>
        /// <returns></returns>
        public Dictionary<string, UserColumnValue> SelectAllUserColumnValue()
        {
            try
            {
                return service.SelectAllUserColumnValue();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
