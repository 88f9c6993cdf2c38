/*
 * Contract for user-defined fields: insert, existence check, modify, delete one field or those of
 * an invoice type code and mode, count per taxpayer, and list by taxpayer, by invoice type code or
 * all.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 自定义字段服务接口
    /// </summary>
    public interface IUserFieldService
    {
        void Insert(UserField userFieldInfo);
        bool Exists(UserField userFieldInfo);
        void Modify(UserField userFieldInfo);
        void Delete(UserField userFieldInfo);
        void Delete(string invoiceTypeCode, UserFieldMode userFieldMode);
        int SelectUserFieldCount(string taxpayerId);
        IList<UserField> SelectUserFieldListByTaxpayerId(string taxpayerId);
        IList<UserField> SelectUserFieldList(string invoiceTypeCode);
        IList<UserField> SelectAllUserField();
    }
}
