/*
 * Maintains user-defined field definitions through one IUserFieldService: insert, existence test,
 * update, two delete forms, a count and three list queries. Each method forwards its arguments and
 * returns the service's result unchanged, and each catch throws the caught exception again. The
 * list queries differ only in scope: by taxpayer id, by invoice type code, or with no filter at
 * all.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 自定义字段
    /// </summary>
    public class UserFieldManager
    {
        private readonly IUserFieldService service = OledbDataFactory.CreateUserFieldService();

        /// <summary>
        /// 插入自定义字段
        /// </summary>
        /// <param name="userFieldInfo"></param>
        public void Insert(UserField userFieldInfo)
        {
            try
            {
                service.Insert(userFieldInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断自定义字段是否存在
        /// </summary>
        /// <param name="userFieldInfo"></param>
        /// <returns></returns>
        public bool Exists(UserField userFieldInfo)
        {
            try
            {
                // The answer comes from the service as is; this layer does not compare fields
                // itself.
                return service.Exists(userFieldInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改自定义字段
        /// </summary>
        /// <param name="userFieldInfo"></param>
        public void Modify(UserField userFieldInfo)
        {
            try
            {
                service.Modify(userFieldInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除自定义字段
        /// </summary>
        /// <param name="invoiceTypeCode"></param>
        /// <param name="userFieldMode"></param>
        public void Delete(string invoiceTypeCode, UserFieldMode userFieldMode)
        {
            try
            {
                // Deletes by invoice type code and UserFieldMode rather than by one field object;
                // which rows match is decided by the service.
                service.Delete(invoiceTypeCode, userFieldMode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除自定义字段
        /// </summary>
        /// <param name="userFieldInfo"></param>
        public void Delete(UserField userFieldInfo)
        {
            try
            {
                // Deletes by the field object; the overload above takes a type code and a mode
                // instead.
                service.Delete(userFieldInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 用户自定义字段数
        /// </summary>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public int SelectUserFieldCount(string taxpayerId)
        {
            try
            {
                // A count scoped by taxpayerId, returned unchanged.
                return service.SelectUserFieldCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询自定义字段列表
        /// </summary>
        /// <returns></returns>
        public IList<UserField> SelectUserFieldListByTaxpayerId(string taxpayerId)
        {
            try
            {
                // Scoped by taxpayer id, whereas SelectUserFieldList below is scoped by invoice
                // type code.
                return service.SelectUserFieldListByTaxpayerId(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户自定义字段列表
        /// </summary>
        /// <returns></returns>
        public IList<UserField> SelectUserFieldList(string invoiceTypeCode)
        {
            try
            {
                return service.SelectUserFieldList(invoiceTypeCode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户自定义字段列表
        /// </summary>
        /// <returns></returns>
        public IList<UserField> SelectAllUserField()
        {
            try
            {
                // Takes no filter and returns whatever the service lists for all records.
                return service.SelectAllUserField();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
