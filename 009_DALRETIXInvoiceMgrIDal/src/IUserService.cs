/*
 * Contract for users: insert, modify, delete, existence checks by whole user or by login id,
 * whether a taxpayer has users and how many, lookup by login id within a taxpayer, and listing.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 用户服务接口
    /// </summary>
    public interface IUserService
    {
        void Insert(User userInfo);
        void Modify(User userInfo);
        void Delete(User userInfo);
        bool Exists(User userInfo);
        bool ExistsLoginId(User userInfo);
        bool HasUsers(string taxpayerId);
        int SelectUserCount(string taxpayerId);
        User SelectUserByLoginId(string loginId, Taxpayer taxpayerInfo);
        IList<User> SelectUserList(string taxpayerId, bool containsTaxpayerInfo);
        IList<User> SelectAllUser();
    }
}
