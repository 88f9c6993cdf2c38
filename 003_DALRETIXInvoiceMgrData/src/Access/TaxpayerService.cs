/*
 * Maps Taxpayer objects to and from the [Taxpayer] table through OleDb statements run by DbHelper.
 * The registration number is encrypted whenever it is written or used as a search key, and
 * decrypted whenever it is read back, so the column holds only encrypted text. Deleting a taxpayer
 * changes its Status and leaves the row in place. Reads rebuild each Taxpayer field by field,
 * parsing Location back into its enum and UploadState into a bool. The single-row selects pass
 * their open reader to one private mapper, which closes both the reader and the DbHelper
 * connection.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Data;
using System.Data.OleDb;
using System.Data;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 数据库访问类:Taxpayer
    /// </summary>
    public class TaxpayerService : ITaxpayerService
    {
        #region  基本方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public void Insert(Taxpayer taxpayerInfo)
        {
            try
            {
                // UploadState is not in the column list, so a new row gets the table's default for
                // it. Status is written exactly as the caller sets it.
                string strSql = @"insert into [Taxpayer]([TaxpayerId],[RegistryNo],[TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],
                        [Status],[Location]) values(?,?,?,?,?,?,?,?)";

                // OleDb binds parameters by position and ignores the "?" names, so this order must
                // match the column list. Location is cast to int so the enum's number is stored: a
                // member with value 1 is stored as 1, which the read methods parse back.
                OleDbParameter[] parameters = {					
					new OleDbParameter("?", taxpayerInfo.TaxpayerId), 
					new OleDbParameter("?", Encryptor.Encrypt(taxpayerInfo.RegistryNo)), 
					new OleDbParameter("?", taxpayerInfo.TaxpayerName), 
					new OleDbParameter("?", taxpayerInfo.Address), 
					new OleDbParameter("?", taxpayerInfo.TaxpayerTel), 
					new OleDbParameter("?", taxpayerInfo.JuridicalPerson),
                    new OleDbParameter("?", taxpayerInfo.Status),
                    new OleDbParameter("?", (int)taxpayerInfo.Location)};
                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void Modify(Taxpayer taxpayerInfo)
        {

            try
            {
                // Status and UploadState are not touched here. They change only through Delete and
                // ModifyUploadState.
                string strSql = @"update [Taxpayer] set [TaxpayerName] = ?,[RegistryNo] = ?,[Address] = ?,[TaxpayerTel] = ?,
                                [JuridicalPerson] = ?,[Location] = ? where [TaxpayerId] = ?";

                // TaxpayerId comes last because its placeholder sits in the WHERE clause, after
                // the six SET placeholders.
                OleDbParameter[] parameters = {					
					new OleDbParameter("?", taxpayerInfo.TaxpayerName), 
					new OleDbParameter("?", Encryptor.Encrypt(taxpayerInfo.RegistryNo)), 
					new OleDbParameter("?", taxpayerInfo.Address), 
					new OleDbParameter("?", taxpayerInfo.TaxpayerTel), 
					new OleDbParameter("?", taxpayerInfo.JuridicalPerson),
					new OleDbParameter("?", (int)taxpayerInfo.Location),
                    new OleDbParameter("?", taxpayerInfo.TaxpayerId)};
                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public void ModifyUploadState(Taxpayer taxpayerInfo)
        {
            try
            {
                // Only the upload flag changes. Every other field of taxpayerInfo except
                // TaxpayerId is ignored.
                string strSql = @"update [Taxpayer] set [UploadState] = ? where [TaxpayerId] = ?";

                OleDbParameter[] parameters = {					
					new OleDbParameter("?", taxpayerInfo.UploadState), 
                    new OleDbParameter("?", taxpayerInfo.TaxpayerId)};
                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public void Delete(Taxpayer taxpayerInfo)
        {
            try
            {
                // The row stays in the table with Status set to 2. The selects and Exists checks
                // below do not filter on Status, so they still see it.
                string strSql = "update [Taxpayer] set [Status] = 2 where [TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerInfo.TaxpayerId);
                DbHelper.ExecuteNonQuery(strSql, new OleDbParameter[]{parameter});
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string registryNo)
        {
            try
            {
                string strSql = "select count(*) from [Taxpayer] where [RegistryNo] = ?";

                // The input is encrypted before comparing because the column stores encrypted
                // text. A match is found only when Encrypt gives the same output for the same
                // input.
                OleDbParameter parameter = new OleDbParameter("?", Encryptor.Encrypt(registryNo));
                object obj = DbHelper.ExecuteScale(strSql, new OleDbParameter[]{parameter});
                // The count is turned into a flag. For example, 0 gives false and 3 gives true,
                // and a DBNull result also gives false.
                return (obj==DBNull.Value)?false:(Convert.ToInt32(obj) > 0 ? true : false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string registryNo, string taxpayerId)
        {
            try
            {
                // The row with the given taxpayerId is left out, so a taxpayer's own registration
                // number is not counted as a clash when editing. For example, if only id "A" holds
                // the number, checking with "A" counts 0 and returns false, while checking with
                // "B" counts 1 and returns true.
                string strSql = "select count(*) from [Taxpayer] where [RegistryNo] = ? and [TaxpayerId] <> ?";

                OleDbParameter[] parameters = {
                    new OleDbParameter("?", Encryptor.Encrypt(registryNo)), 
                    new OleDbParameter("?",taxpayerId)};
                object obj = DbHelper.ExecuteScale(strSql, parameters);
                return (obj == DBNull.Value)?false:(Convert.ToInt32(obj) > 0 ? true : false);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据销方索引获取一条数据
        /// </summary>
        public Taxpayer SelectTaxpayer(Taxpayer taxpayerInfo)
        {
            try
            {
                string strSql = "select * from [Taxpayer] where [TaxpayerId] = ?";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerInfo.TaxpayerId);
                // The reader stays open until the mapper closes it. The mapper returns null when
                // no row has this id.
                return GetTaxpayerFromDataReader(DbHelper.ExecuteDataReader(strSql, new OleDbParameter[] { parameter }));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据销方登记号获取一条数据
        /// </summary>
        public Taxpayer SelectTaxpayerByRegistryNo(string registryNo)
        {
            try
            {
                // If several rows hold the same encrypted number, only the first row the reader
                // returns is mapped.
                string strSql = "select * from [Taxpayer] where [RegistryNo] = ?";
                OleDbParameter parameter = new OleDbParameter("?", Encryptor.Encrypt(registryNo));
                return GetTaxpayerFromDataReader(DbHelper.ExecuteDataReader(strSql, new OleDbParameter[] { parameter }));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }


        /// <summary>
        /// 获取所有销方数据
        /// </summary>
        public Dictionary<string, Taxpayer> SelectAllTaxpayer()
        {
            try
            {
                Dictionary<string, Taxpayer> taxpayerDic = new Dictionary<string, Taxpayer>();

                // There is no Status filter, so rows marked 2 by Delete are included.
                DataTable dt = DbHelper.ExecuteDataTable("select * from [Taxpayer]", new OleDbParameter[0]);
                foreach (DataRow row in dt.Rows)
                {
                    Taxpayer taxpayerInfo = new Taxpayer();
                    taxpayerInfo.TaxpayerId = (row["TaxpayerId"].ToString());
                    taxpayerInfo.RegistryNo = (Encryptor.Decrypt(row["RegistryNo"].ToString()));
                    taxpayerInfo.TaxpayerName = (row["TaxpayerName"].ToString());
                    taxpayerInfo.Address = (row["Address"].ToString());
                    taxpayerInfo.TaxpayerTel = (row["TaxpayerTel"].ToString());
                    taxpayerInfo.JuridicalPerson = (row["JuridicalPerson"].ToString());
                    taxpayerInfo.Status = Convert.ToInt32(row["Status"]);
                    // Location is stored as a number, so the text is numeric, such as "1".
                    // Enum.Parse accepts numeric text and returns the enum value with that number.
                    taxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), row["Location"].ToString());
                    // Convert.ToBoolean here and Convert.ToInt32 for Status both throw if the
                    // column holds DBNull.
                    taxpayerInfo.UploadState = Convert.ToBoolean(row["UploadState"]);

                    // The dictionary is keyed by the decrypted registration number. Dictionary.Add
                    // throws ArgumentException if two rows decrypt to the same number, including a
                    // row removed by Delete that shares its number with an active one.
                    taxpayerDic.Add(taxpayerInfo.RegistryNo, taxpayerInfo);
                }

                return taxpayerDic;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion  基本方法

        /// <summary>
        /// 获得数据实体
        /// </summary>
        private Taxpayer GetTaxpayerFromDataReader(OleDbDataReader reader)
        {
            try
            {
                Taxpayer taxpayerInfo = null;
                // Only the first row is read. If the result is empty, taxpayerInfo stays null, and
                // callers get null for "not found".
                if (reader.Read())
                {
                    taxpayerInfo = new Taxpayer();
                    taxpayerInfo.TaxpayerId = (reader["TaxpayerId"].ToString());
                    taxpayerInfo.RegistryNo = (Encryptor.Decrypt(reader["RegistryNo"].ToString()));
                    taxpayerInfo.TaxpayerName = (reader["TaxpayerName"].ToString());
                    taxpayerInfo.Address = (reader["Address"].ToString());
                    taxpayerInfo.TaxpayerTel = (reader["TaxpayerTel"].ToString());
                    taxpayerInfo.JuridicalPerson = (reader["JuridicalPerson"].ToString());
                    taxpayerInfo.Status = Convert.ToInt32(reader["Status"]);
                    taxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), reader["Location"].ToString());
                    taxpayerInfo.UploadState = Convert.ToBoolean(reader["UploadState"]);
                }
                return taxpayerInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block runs on success and on exception, so the reader and the
                // DbHelper connection are released on both paths.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 获取Taxpayer实体
        /// </summary>
        private IList<Taxpayer> GetTaxpayerFromDataReader(DataTable dt)
        {
            try
            {
                IList<Taxpayer> taxpayerInfoList = new List<Taxpayer>();
                foreach (DataRow row in dt.Rows)
                {
                    Taxpayer taxpayerInfo = new Taxpayer();
                    taxpayerInfo.TaxpayerId = (row["TaxpayerId"].ToString());
                    taxpayerInfo.RegistryNo = (Encryptor.Decrypt(row["RegistryNo"].ToString()));
                    taxpayerInfo.TaxpayerName = (row["TaxpayerName"].ToString());
                    taxpayerInfo.Address = (row["Address"].ToString());
                    taxpayerInfo.TaxpayerTel = (row["TaxpayerTel"].ToString());
                    taxpayerInfo.JuridicalPerson = (row["JuridicalPerson"].ToString());
                    taxpayerInfo.Status = Convert.ToInt32(row["Status"]);
                    taxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), row["Location"].ToString());
                    taxpayerInfo.UploadState = Convert.ToBoolean(row["UploadState"]);

                    taxpayerInfoList.Add(taxpayerInfo);
                }
                return taxpayerInfoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
