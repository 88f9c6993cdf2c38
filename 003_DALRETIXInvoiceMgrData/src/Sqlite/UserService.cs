/*
 * Keeps user accounts in the SQLite Users table, each tied to a taxpayer by TaxpayerId. Insert and
 * Modify pass the login password through Encryptor.Encrypt before binding it, and the mappers
 * decrypt LoginPwd on the way back, along with RegistryNo where the taxpayer part is filled. Reads
 * go through DbHelper, mostly joined to Taxpayer, and map rows with one of three private mappers:
 * a reader-based one for a single user, and two DataTable-based ones that differ only in whether
 * TaxpayerInfo is filled. The count queries turn a DBNull result into false or 0.
 */
using System;
using System.Data.SQLite;
using System.Collections.Generic;
using System.Data;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class UserService : IUserService
    {
        /// <summary>
        /// 插入一条用户信息记录
        /// </summary>
        /// <param name="userInfo">用户信息模型</param>
        public void Insert(User userInfo)
        {
            try
            {
                // Insert stores UserId as supplied, so the caller must set it. TaxpayerInfo must
                // be non-null because its TaxpayerId is read for the TaxpayerId column.
                string sqlStr = @"insert into [Users]([UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],[TaxpayerId]) 
                                values(@UserId,@LoginId,@LoginPwd,@UserName,@RoleId,@State,@Remark,@TaxpayerId)";
                // SQLite binds these parameters by their @ names, so the array order need not
                // follow the column list.
                SQLiteParameter[] parms = new SQLiteParameter[]
                {
                    new SQLiteParameter("@UserId",userInfo.UserId),
                    new SQLiteParameter("@LoginId",userInfo.LoginId),
                    new SQLiteParameter("@LoginPwd",Encryptor.Encrypt(userInfo.LoginPwd)),
                    new SQLiteParameter("@UserName",userInfo.UserName),
                    new SQLiteParameter("@RoleId",userInfo.RoleId),
                    new SQLiteParameter("@State",userInfo.State),
                    new SQLiteParameter("@Remark",userInfo.Remark),
                    new SQLiteParameter("@TaxpayerId",userInfo.TaxpayerInfo.TaxpayerId)
                };
                DbHelper.ExecuteNonQuery(sqlStr, parms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新用户信息
        /// </summary>
        /// <param name="userInfo">用户信息模型</param>
        public void Modify(User userInfo)
        {
            try
            {
                // Only LoginId, LoginPwd, UserName, RoleId and Remark are written, so State and
                // TaxpayerId keep their stored values. The password is encrypted again here, so
                // LoginPwd must hold the plain value, as the read methods return it.
                string sqlStr = @"update [Users] set [LoginId] = @LoginId,[LoginPwd] = @LoginPwd,[UserName] = @UserName,[RoleId] = @RoleId,[Remark] = @Remark where [UserId] = @UserId";
                SQLiteParameter[] parms = new SQLiteParameter[]
                {
                    new SQLiteParameter("@LoginId",userInfo.LoginId),
                    new SQLiteParameter("@LoginPwd",Encryptor.Encrypt(userInfo.LoginPwd)),
                    new SQLiteParameter("@UserName",userInfo.UserName),
                    new SQLiteParameter("@RoleId",userInfo.RoleId),
                    new SQLiteParameter("@Remark",userInfo.Remark),
                    new SQLiteParameter("@UserId",userInfo.UserId),
                };
                DbHelper.ExecuteNonQuery(sqlStr, parms);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除一条用户信息记录
        /// </summary>
        /// <param name="userInfo">用户信息模型</param>
        public void Delete(User userInfo)
        {
            try
            {
                // Only UserId is used. A UserId with no matching row deletes no rows.
                string sqlStr = @"delete from [Users] where [UserId] = @UserId";
                SQLiteParameter parm = new SQLiteParameter("@UserId", userInfo.UserId);
                DbHelper.ExecuteNonQuery(sqlStr, parm);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查指定的用户信息是否存在
        /// </summary>
        /// <param name="userInfo">用户信息模型</param>
        /// <returns>存在 true，否则 false</returns>
        public bool Exists(User userInfo)
        {
            try
            {
                return false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 验证指定的用户登录帐号是否已存在
        /// </summary>
        /// <param name="userInfo">用户信息模型</param>
        public bool ExistsLoginId(User userInfo)
        {
            try
            {
                // The UserId <> @UserId clause leaves out the user being checked, so an edit that
                // keeps its own login id is not reported as a duplicate. The check is scoped to
                // one taxpayer, so the same login id may exist under another taxpayer.
                string sqlStr = @"select count(*) from [Users] where [LoginId] = @LoginId and [UserId] <> @UserId and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] parms = new SQLiteParameter[]
                {
                    new SQLiteParameter("@LoginId",userInfo.LoginId),
                    new SQLiteParameter("@UserId",userInfo.UserId),
                    new SQLiteParameter("@TaxpayerId",userInfo.TaxpayerInfo.TaxpayerId)
                };
                object iCount = DbHelper.ExecuteScale(sqlStr, parms);
                // Convert.ToBoolean turns the count into true for any nonzero value: a count of 0
                // gives false and a count of 3 gives true.
                return (iCount != DBNull.Value) && (Convert.ToBoolean(iCount));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询指定纳税人编号下是否有关联的用户账户
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        public bool HasUsers(string taxpayerId)
        {
            try
            {
                // The inner join means users whose TaxpayerId has no Taxpayer row are not counted.
                // SelectUserCount, by contrast, counts Users rows alone.
                string sqlStr = @"select count(*) from [Users] u inner join [Taxpayer] t on t.[TaxpayerId] = u.[TaxpayerId] where t.[TaxpayerId] = @TaxpayerId";
                SQLiteParameter parm = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object iCount = DbHelper.ExecuteScale(sqlStr, parm);
                // This follows the same count-to-bool rule as ExistsLoginId, so any matching user
                // gives true.
                return (iCount != DBNull.Value) && (Convert.ToBoolean(iCount));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询指定纳税人下所拥有的用户账户总数
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        public int SelectUserCount(string taxpayerId)
        {
            try
            {
                string sqlStr = @"select count(*) from [Users] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter parm = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object iCount = DbHelper.ExecuteScale(sqlStr, parm);
                // count(*) without grouping yields a number even when no rows match, so an unknown
                // taxpayer gives 0. The DBNull branch also maps to 0.
                return iCount == DBNull.Value ? 0 : Convert.ToInt32(iCount);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 根据用户编号组织用户信息
        /// </summary>
        /// <param name="loginId">用户编号</param>
        /// <returns>用户信息模型</returns>
        public User SelectUserByLoginId(string loginId, Taxpayer taxpayerInfo)
        {
            try
            {
                // Both LoginId and TaxpayerId filter the rows, so a login id used under two
                // taxpayers resolves to the account under the given taxpayer. taxpayerInfo must be
                // non-null.
                string sqlStr = @"select [UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],t.[TaxpayerId] as TaxpayerId,[RegistryNo],[UploadState],
                                [TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],[Status],[Location] from [Users] u inner join 
                                [Taxpayer] t on u.[TaxpayerId] = t.[TaxpayerId] where [LoginId] = @LoginId and t.[TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] parms = new SQLiteParameter[]
                {
                    new SQLiteParameter("@LoginId",loginId),
                    new SQLiteParameter("@TaxpayerId",taxpayerInfo.TaxpayerId) 
                };
                // GetUserFromDataReader reads at most the first row and then closes both the
                // reader and DbHelper's connection, so the reader must not be used after this
                // call.
                return GetUserFromDataReader(DbHelper.ExecuteDataReader(sqlStr, parms));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询某一纳税人下边所有用户账户集合
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <param name="containsTaxpayerInfo">是否包含纳税人信息</param>
        /// <returns>用户账户信息集合</returns>
        public IList<User> SelectUserList(string taxpayerId, bool containsTaxpayerInfo)
        {
            try
            {
                string sqlStr = @"select [UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],t.[TaxpayerId] as TaxpayerId,[RegistryNo],
                                [UploadState],[TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],[Status],[Location] from 
                                [Users] u inner join [Taxpayer] t on t.[TaxpayerId] = u.[TaxpayerId]  where t.[TaxpayerId] = @TaxpayerId";
                SQLiteParameter parm = new SQLiteParameter("@TaxpayerId", taxpayerId);
                // Both branches run the same query, and containsTaxpayerInfo only picks the
                // mapper. With false, the mapper leaves TaxpayerInfo unassigned and ignores the
                // taxpayer columns.
                if (containsTaxpayerInfo)
                {
                    return GetUserListFromDataTable(DbHelper.ExecuteDataTable(sqlStr, parm));
                }
                else
                {
                    return GetUserListFromDataTableNoTaxpayer(DbHelper.ExecuteDataTable(sqlStr, parm));
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询所有用户账户集合
        /// </summary>
        /// <returns>用户账户信息集合</returns>
        public IList<User> SelectAllUser()
        {
            try
            {
                string sqlStr = @"select [UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],t.[TaxpayerId] as TaxpayerId,[RegistryNo],
                                [UploadState],[TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],[Status],[Location] from 
                                [Users] u inner join [Taxpayer] t on t.[TaxpayerId] = u.[TaxpayerId]";
                // There is no filter, so every user whose TaxpayerId matches a Taxpayer row is
                // returned with its taxpayer part filled.
                return GetUserListFromDataTable(DbHelper.ExecuteDataTable(sqlStr, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将数据读取器中的记录组织为用户信息模型，并返回
        /// </summary>
        /// <param name="reader">数据读取器</param>
        /// <returns>用户信息模型</returns>
        private User GetUserFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                User userInfo = null;
                // Only the first row is read. With no row the method returns null, for example
                // when the login id is unknown for that taxpayer, so callers must check for null.
                if (reader.Read())
                {
                    userInfo = new User();
                    userInfo.UserId = reader["UserId"].ToString();
                    userInfo.LoginId = reader["LoginId"].ToString();
                    // LoginPwd is written through Encryptor.Encrypt in Insert and Modify, so it is
                    // decrypted back to the plain value here. RegistryNo is decrypted the same
                    // way.
                    userInfo.LoginPwd = Encryptor.Decrypt(reader["LoginPwd"].ToString());
                    userInfo.UserName = reader["UserName"].ToString();
                    userInfo.RoleId = Convert.ToInt32(reader["RoleId"]);
                    userInfo.State = Convert.ToInt32(reader["State"]);
                    userInfo.Remark = reader["Remark"].ToString();
                    userInfo.TaxpayerInfo = new Taxpayer();
                    userInfo.TaxpayerInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                    userInfo.TaxpayerInfo.RegistryNo = Encryptor.Decrypt(reader["RegistryNo"].ToString());
                    // If UploadState is stored as a number, a stored 0 reads as false and any
                    // other number as true.
                    userInfo.TaxpayerInfo.UploadState = Convert.ToBoolean(reader["UploadState"]);
                    userInfo.TaxpayerInfo.TaxpayerName = reader["TaxpayerName"].ToString();
                    userInfo.TaxpayerInfo.Address = reader["Address"].ToString();
                    userInfo.TaxpayerInfo.TaxpayerTel = reader["TaxpayerTel"].ToString();
                    userInfo.TaxpayerInfo.JuridicalPerson = reader["JuridicalPerson"].ToString();
                    userInfo.TaxpayerInfo.Status = Convert.ToInt32(reader["Status"]);
                    // The Location text is parsed into UserLocation. Enum.Parse throws if the text
                    // is neither a member name nor a numeric value, and that exception is rethrown
                    // by the catch.
                    userInfo.TaxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), reader["Location"].ToString());
                }
                return userInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block closes the reader and then DbHelper's connection whether
                // mapping succeeds or throws.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 将数据集中的记录组织为用户信息列表，并返回
        /// </summary>
        /// <param name="dt">数据集对象</param>
        /// <returns>用户信息集合</returns>
        private IList<User> GetUserListFromDataTable(DataTable dt)
        {
            try
            {
                IList<User> userList = new List<User>();
                // Each row becomes one User with its Taxpayer filled, and an empty table gives an
                // empty list. RoleId, State, Status and UploadState must be non-null, or the
                // Convert calls throw.
                foreach (DataRow dr in dt.Rows)
                {
                    User userInfo = new User();
                    userInfo.UserId = dr["UserId"].ToString();
                    userInfo.LoginId = dr["LoginId"].ToString();
                    userInfo.LoginPwd = Encryptor.Decrypt(dr["LoginPwd"].ToString());
                    userInfo.UserName = dr["UserName"].ToString();
                    userInfo.RoleId = Convert.ToInt32(dr["RoleId"]);
                    userInfo.State = Convert.ToInt32(dr["State"]);
                    userInfo.Remark = dr["Remark"].ToString();
                    userInfo.TaxpayerInfo = new Taxpayer();
                    userInfo.TaxpayerInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    userInfo.TaxpayerInfo.RegistryNo = Encryptor.Decrypt(dr["RegistryNo"].ToString());
                    userInfo.TaxpayerInfo.UploadState = Convert.ToBoolean(dr["UploadState"]);
                    userInfo.TaxpayerInfo.TaxpayerName = dr["TaxpayerName"].ToString();
                    userInfo.TaxpayerInfo.Address = dr["Address"].ToString();
                    userInfo.TaxpayerInfo.TaxpayerTel = dr["TaxpayerTel"].ToString();
                    userInfo.TaxpayerInfo.JuridicalPerson = dr["JuridicalPerson"].ToString();
                    userInfo.TaxpayerInfo.Status = Convert.ToInt32(dr["Status"]);
                    userInfo.TaxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), dr["Location"].ToString());
                    userList.Add(userInfo);
                }
                return userList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 将数据集中的记录组织为用户信息列表，并返回
        /// </summary>
        /// <param name="dt">数据集对象</param>
        /// <returns>用户信息集合</returns>
        private IList<User> GetUserListFromDataTableNoTaxpayer(DataTable dt)
        {
            try
            {
                IList<User> userList = new List<User>();
                // This is the same mapping as GetUserListFromDataTable minus the taxpayer columns,
                // which the query still returns but which are ignored here. LoginPwd is still
                // decrypted.
                foreach (DataRow dr in dt.Rows)
                {
                    User userInfo = new User();
                    userInfo.UserId = dr["UserId"].ToString();
                    userInfo.LoginId = dr["LoginId"].ToString();
                    userInfo.LoginPwd = Encryptor.Decrypt(dr["LoginPwd"].ToString());
                    userInfo.UserName = dr["UserName"].ToString();
                    userInfo.RoleId = Convert.ToInt32(dr["RoleId"]);
                    userInfo.State = Convert.ToInt32(dr["State"]);
                    userInfo.Remark = dr["Remark"].ToString();
                    userList.Add(userInfo);
                }
                return userList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
