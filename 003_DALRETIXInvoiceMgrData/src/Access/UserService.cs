/*
 * Maps User objects to the Users table and back through DbHelper's OLE DB calls with positional ?
 * parameters. Insert and Modify pass LoginPwd through Encryptor.Encrypt, and each read path passes
 * it through Encryptor.Decrypt, so callers work with the plain value. Count queries back the
 * duplicate and existence checks, scoped to one taxpayer. Reads join Users to Taxpayer and are
 * turned into objects by three private mappers: one over a data reader for a single user, and two
 * over a DataTable, with or without the taxpayer fields.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    public class UserService : IDal.IUserService
    {
        /// <summary>
        /// Requires userInfo.TaxpayerInfo to be set, since its TaxpayerId fills the last column.
        /// </summary>
        public void Insert(User userInfo)
        {
            try
            {
                string strSql = "insert into [Users]([UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],[TaxpayerId]) values(?,?,?,?,?,?,?,?)";
                // The array order must match the column list above, because OLE DB binds by
                // position. The password is stored only in its encrypted form.
                OleDbParameter[] parameters = 
                {
                    new OleDbParameter("?",userInfo.UserId),
                    new OleDbParameter("?",userInfo.LoginId),
                    new OleDbParameter("?",Encryptor.Encrypt(userInfo.LoginPwd)),
                    new OleDbParameter("?",userInfo.UserName),
                    new OleDbParameter("?",userInfo.RoleId),
                    new OleDbParameter("?",userInfo.State),
                    new OleDbParameter("?",userInfo.Remark),
                    new OleDbParameter("?",userInfo.TaxpayerInfo.TaxpayerId)
                };
                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Rewrites the login id, password, name, role and remark of the row with the same UserId;
        /// State and TaxpayerId are left unchanged. The password is encrypted again on every call,
        /// so LoginPwd must hold the plain value, as the mappers below return it.
        /// </summary>
        public void Modify(User userInfo)
        {
            try
            {
                string strSql = "update [Users] set [LoginId] = ?,[LoginPwd] = ?,[UserName] = ?,[RoleId] = ?,[Remark] = ? where [UserId] = ?";
                // UserId comes last because the WHERE placeholder follows the five SET
                // placeholders.
                OleDbParameter[] parameters = 
                {
                    new OleDbParameter("?",userInfo.LoginId),
                    new OleDbParameter("?",Encryptor.Encrypt(userInfo.LoginPwd)),
                    new OleDbParameter("?",userInfo.UserName),
                    new OleDbParameter("?",userInfo.RoleId),
                    new OleDbParameter("?",userInfo.Remark),
                    new OleDbParameter("?",userInfo.UserId)
                };
                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Deletes by UserId only; a UserId with no stored row deletes nothing.
        /// </summary>
        public void Delete(User userInfo)
        {
            try
            {
                string strSql = "delete from [Users] where [UserId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", userInfo.UserId);
                DbHelper.ExecuteNonQuery(strSql, new OleDbParameter[] { parameter });
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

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
        /// Checks whether another user of the same taxpayer already uses userInfo.LoginId. The
        /// UserId &lt;&gt; ? condition leaves out the user's own row, so saving a user again with
        /// an unchanged login id does not report a clash. A new user whose id is not yet stored is
        /// checked against all users of that taxpayer.
        /// </summary>
        public bool ExistsLoginId(User userInfo)
        {
            try
            {
                string strSql = "select count(*) from [Users] where [LoginId] = ? and [UserId] <> ? and [TaxpayerId] = ?";
                OleDbParameter[] parameters = 
                {
                    new OleDbParameter("?",userInfo.LoginId),
                    new OleDbParameter("?",userInfo.UserId),
                    new OleDbParameter("?",userInfo.TaxpayerInfo.TaxpayerId)
                };
                object obj = DbHelper.ExecuteScale(strSql, parameters);
                // Convert.ToBoolean turns the count into true for any nonzero value: 0 gives
                // false, while 1 or 3 gives true. A DBNull result gives false.
                bool flag = obj != System.DBNull.Value && Convert.ToBoolean(obj);

                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Counts through an inner join with Taxpayer, so users whose TaxpayerId has no Taxpayer
        /// row are not counted. SelectUserCount, by contrast, counts Users rows alone.
        /// </summary>
        public bool HasUsers(string taxpayerId)
        {
            try
            {
                string strSql = "select count(*) from [Users] u inner join [Taxpayer] t on t.[TaxpayerId] = u.[TaxpayerId] where t.[TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                object obj = DbHelper.ExecuteScale(strSql, new OleDbParameter[] { parameter });
                bool flag = obj != System.DBNull.Value && Convert.ToBoolean(obj);

                return flag;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int SelectUserCount(string taxpayerId)
        {
            try
            {
                string strSql = "select count(*) from [Users] where [TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                object obj = DbHelper.ExecuteScale(strSql, new OleDbParameter[] { parameter });
                // A DBNull result is read as 0 users.
                int iResult = obj == System.DBNull.Value ? 0 : Convert.ToInt32(obj);

                return iResult;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Returns the user with this login id under the given taxpayer, with the taxpayer fields
        /// filled, or null when none matches. When several rows match, the first row read wins.
        /// </summary>
        public User SelectUserByLoginId(string loginId, Taxpayer taxpayerInfo)
        {
            try
            {
                // t.[TaxpayerId] is aliased because both joined tables have a TaxpayerId column,
                // and the mappers read it by the plain name TaxpayerId.
                string strSql = @"select [UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],t.[TaxpayerId] as TaxpayerId,[RegistryNo],[UploadState],
                                [TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],[Status],[Location] from [Users] u inner join 
                                [Taxpayer] t on u.[TaxpayerId] = t.[TaxpayerId] where [LoginId] = ? and t.[TaxpayerId] = ?";

                OleDbParameter[] parameters = 
                {
                    new OleDbParameter("?",loginId),
                    new OleDbParameter("?",taxpayerInfo.TaxpayerId)
                };

                // GetUserFromDataReader closes both the reader and DbHelper's connection, so
                // nothing is closed here.
                User result = GetUserFromDataReader(DbHelper.ExecuteDataReader(strSql, parameters));

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Both branches run the same query; containsTaxpayerInfo only picks which mapper builds
        /// the users. Without it, the mapper does not assign TaxpayerInfo. In either case, the
        /// inner join leaves out users with no matching Taxpayer row.
        /// </summary>
        public IList<User> SelectUserList(string taxpayerId, bool containsTaxpayerInfo)
        {
            try
            {
                string strSql = @"select [UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],t.[TaxpayerId] as TaxpayerId,[RegistryNo],
                                [UploadState],[TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],[Status],[Location] from 
                                [Users] u inner join [Taxpayer] t on t.[TaxpayerId] = u.[TaxpayerId]  where t.[TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                if (containsTaxpayerInfo)
                {
                    IList<User> list = GetUserListFromDataTable(DbHelper.ExecuteDataTable(strSql, new OleDbParameter[] { parameter }));
                    return list;
                }
                else
                {
                    IList<User> list = GetUserListFromDataTableNoTaxpayer(DbHelper.ExecuteDataTable(strSql, new OleDbParameter[] { parameter }));
                    return list;
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<User> SelectAllUser()
        {
            try
            {
                string strSql = @"select [UserId],[LoginId],[LoginPwd],[UserName],[RoleId],[State],[Remark],t.[TaxpayerId] as TaxpayerId,[RegistryNo],
                                [UploadState],[TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],[Status],[Location] from 
                                [Users] u inner join [Taxpayer] t on t.[TaxpayerId] = u.[TaxpayerId]";
                // Null is passed because the query has no placeholders. The inner join still drops
                // users without a Taxpayer row.
                IList<User> list = GetUserListFromDataTable(DbHelper.ExecuteDataTable(strSql, null));

                return list;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Reads at most one row. Its finally block closes the reader and then DbHelper's
        /// connection on both success and failure, so a caller must not use the reader afterwards.
        /// </summary>
        private User GetUserFromDataReader(OleDbDataReader reader)
        {
            try
            {
                User result = null;

                if (reader.Read())
                {
                    result = new User();
                    result.UserId = reader["UserId"].ToString();
                    result.LoginId = reader["LoginId"].ToString();
                    // Insert and Modify store passwords encrypted, so they are decrypted here;
                    // RegistryNo below is decrypted the same way.
                    result.LoginPwd = Encryptor.Decrypt(reader["LoginPwd"].ToString());
                    result.UserName = reader["UserName"].ToString();
                    result.RoleId = Convert.ToInt32(reader["RoleId"]);
                    result.State = Convert.ToInt32(reader["State"]);
                    result.Remark = reader["Remark"].ToString();
                    result.TaxpayerInfo = new Taxpayer();
                    result.TaxpayerInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                    result.TaxpayerInfo.RegistryNo = Encryptor.Decrypt(reader["RegistryNo"].ToString());
                    result.TaxpayerInfo.UploadState = Convert.ToBoolean(reader["UploadState"]);
                    result.TaxpayerInfo.TaxpayerName = reader["TaxpayerName"].ToString();
                    result.TaxpayerInfo.Address = reader["Address"].ToString();
                    result.TaxpayerInfo.TaxpayerTel = reader["TaxpayerTel"].ToString();
                    result.TaxpayerInfo.JuridicalPerson = reader["JuridicalPerson"].ToString();
                    result.TaxpayerInfo.Status = Convert.ToInt32(reader["Status"]);
                    // Enum.Parse accepts either a member name or its numeric text from the
                    // Location column. Any other text throws ArgumentException, which is rethrown
                    // to the caller.
                    result.TaxpayerInfo.Location = (UserLocation)System.Enum.Parse(typeof(UserLocation), reader["Location"].ToString());
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// Builds one User with its own new Taxpayer per row, in row order. An empty table gives an
        /// empty list, not null.
        /// </summary>
        private IList<User> GetUserListFromDataTable(DataTable dt)
        {
            try
            {
                IList<User> result = new List<User>();
                User item = null;

                foreach (DataRow row in dt.Rows)
                {
                    item = new User();
                    item.UserId = row["UserId"].ToString();
                    item.LoginId = row["LoginId"].ToString();
                    item.LoginPwd = Encryptor.Decrypt(row["LoginPwd"].ToString());
                    item.UserName = row["UserName"].ToString();
                    item.RoleId = Convert.ToInt32(row["RoleId"]);
                    item.State = Convert.ToInt32(row["State"]);
                    item.Remark = row["Remark"].ToString();
                    item.TaxpayerInfo = new Taxpayer();
                    item.TaxpayerInfo.TaxpayerId = row["TaxpayerId"].ToString();
                    item.TaxpayerInfo.RegistryNo = Encryptor.Decrypt(row["RegistryNo"].ToString());
                    item.TaxpayerInfo.UploadState = Convert.ToBoolean(row["UploadState"]);
                    item.TaxpayerInfo.TaxpayerName = row["TaxpayerName"].ToString();
                    item.TaxpayerInfo.Address = row["Address"].ToString();
                    item.TaxpayerInfo.TaxpayerTel = row["TaxpayerTel"].ToString();
                    item.TaxpayerInfo.JuridicalPerson = row["JuridicalPerson"].ToString();
                    item.TaxpayerInfo.Status = Convert.ToInt32(row["Status"]);
                    item.TaxpayerInfo.Location = (UserLocation)System.Enum.Parse(typeof(UserLocation), row["Location"].ToString());

                    result.Add(item);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //查询时不需要返回纳税人信息时，使用此方法
        private IList<User> GetUserListFromDataTableNoTaxpayer(DataTable dt)
        {
            try
            {
                IList<User> result = new List<User>();
                User item = null;

                // Reads the same user columns and applies the same password decryption as
                // GetUserListFromDataTable. The taxpayer columns present in the row are ignored,
                // and TaxpayerInfo is not assigned.
                foreach (DataRow row in dt.Rows)
                {
                    item = new User();
                    item.UserId = row["UserId"].ToString();
                    item.LoginId = row["LoginId"].ToString();
                    item.LoginPwd = Encryptor.Decrypt(row["LoginPwd"].ToString());
                    item.UserName = row["UserName"].ToString();
                    item.RoleId = Convert.ToInt32(row["RoleId"]);
                    item.State = Convert.ToInt32(row["State"]);
                    item.Remark = row["Remark"].ToString();

                    result.Add(item);
                }

                return result;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }              
}
