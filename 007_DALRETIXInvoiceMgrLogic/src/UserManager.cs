/*
 * Manages user accounts through one IUserService: insert, update, delete, existence checks by
 * record and by login id, a test for users under a taxpayer, a count, a lookup by login id and two
 * list queries. Every method forwards its arguments and returns the service's value unchanged;
 * each catch throws the caught exception again. Several methods are scoped by taxpayer, given
 * either as an id string or as a Taxpayer object.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 用户
    /// </summary>
    public class UserManager
    {
        private readonly IUserService service = OledbDataFactory.CreateUserService();

        /// <summary>
        /// 插入用户
        /// </summary>
        /// <param name="userInfo"></param>
        public void Insert(User userInfo)
        {
            try
            {
                service.Insert(userInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改用户
        /// </summary>
        /// <param name="userInfo"></param>
        public void Modify(User userInfo)
        {
            try
            {
                service.Modify(userInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除用户
        /// </summary>
        /// <param name="userInfo"></param>
        public void Delete(User userInfo)
        {
            try
            {
                service.Delete(userInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断用户是否存在
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        public bool Exists(User userInfo)
        {
            try
            {
                // Existence test on the User object; ExistsLoginId below is a separate service
                // call for the login id check.
                return service.Exists(userInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断登录编号是否存在
        /// </summary>
        /// <param name="userInfo"></param>
        /// <returns></returns>
        public bool ExistsLoginId(User userInfo)
        {
            try
            {
                return this.service.ExistsLoginId(userInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断纳税人下是否有用户
        /// </summary>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public bool HasUsers(string taxpayerId)
        {
            try
            {
                // Gives a yes/no answer for a taxpayer id; SelectUserCount returns the number
                // instead.
                return this.service.HasUsers(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户数
        /// </summary>
        /// <returns></returns>
        public int SelectUserCount(string taxpayerId)
        {
            try
            {
                return service.SelectUserCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据登录用户编码查询用户信息
        /// </summary>
        /// <param name="loginId"></param>
        /// <returns></returns>
        public User SelectUserByLoginId(string loginId, Taxpayer taxpayerInfo)
        {
            try
            {
                // The caller supplies the taxpayer as a Taxpayer object rather than an id string,
                // and both arguments go to the service unchanged.
                return service.SelectUserByLoginId(loginId, taxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户列表
        /// </summary>
        /// <returns></returns>
        public IList<User> SelectUserList(string taxpayerId, bool containsTaxpayerInfo)
        {
            try
            {
                // containsTaxpayerInfo is forwarded unchanged; what it adds to each User is up to
                // the service.
                return service.SelectUserList(taxpayerId, containsTaxpayerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询用户列表
        /// </summary>
        /// <returns></returns>
        public IList<User> SelectAllUser()
        {
            try
            {
                // No taxpayer filter is applied, unlike SelectUserList.
                return service.SelectAllUser();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
