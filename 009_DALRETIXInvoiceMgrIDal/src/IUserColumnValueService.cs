/*
 * Contract for user column values: insert one, or read those of one invoice or all of them, each
 * as a string-keyed dictionary.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 用户自定义列值服务接口
    /// </summary>
    public interface IUserColumnValueService
    {
        void Insert(UserColumnValue userColumnValueInfo);
        Dictionary<string, UserColumnValue> SelectUserColumnValueList(Invoice invoiceInfo);
        Dictionary<string, UserColumnValue> SelectAllUserColumnValue();
    }
}
