/*
 * Contract to insert user field values and to list them for one invoice or for all invoices.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 自定义字段值服务接口
    /// </summary>
    public interface IUserFieldValueService
    {
        void Insert(UserFieldValue userFieldValueInfo);
        IList<UserFieldValue> SelectUserFieldValueList(Invoice invoiceInfo);
        IList<UserFieldValue> SelectAllUserFieldValue();
    }
}
