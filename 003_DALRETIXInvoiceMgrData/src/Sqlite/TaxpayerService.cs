/*
 * Stores and reads Taxpayer records in the Taxpayer table. The registry number is passed through
 * Encryptor.Encrypt on every write and lookup, and through Encryptor.Decrypt on every read.
 * Lookups by registry number compare encrypted text in SQL, so they only match when Encrypt
 * returns the same output for the same input. Writes and counts go through
 * DbHelper.ExecuteNonQuery and ExecuteScale. Single reads go through ExecuteDataReader plus a
 * mapper that closes the reader and connection, and the full load goes through ExecuteDataTable.
 * Deletion only changes Status, so rows are never removed here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class TaxpayerService : ITaxpayerService
    {
        /// <summary>
        /// Inserts a taxpayer with RegistryNo encrypted and Location stored as the integer value of
        /// its enum. UploadState is not written by the insert.
        /// </summary>
        public void Insert(Taxpayer taxpayerInfo)
        {
            try
            {
                string comm = @"insert into [Taxpayer]([TaxpayerId],[RegistryNo],[TaxpayerName],[Address],[TaxpayerTel],[JuridicalPerson],
                        [Status],[Location]) values(@TaxpayerId,@RegistryNo,@TaxpayerName,@Address,@TaxpayerTel,@JuridicalPerson
                            ,@Status,@Location)";

                SQLiteParameter[] para = {
                                         new SQLiteParameter("@TaxpayerId",taxpayerInfo.TaxpayerId),
                                         new SQLiteParameter("@RegistryNo",Encryptor.Encrypt(taxpayerInfo.RegistryNo)),
                                         new SQLiteParameter("@TaxpayerName",taxpayerInfo.TaxpayerName),
                                         new SQLiteParameter("@Address",taxpayerInfo.Address),
                                         new SQLiteParameter("@TaxpayerTel",taxpayerInfo.TaxpayerTel),
                                         new SQLiteParameter("@JuridicalPerson",taxpayerInfo.JuridicalPerson),
                                         new SQLiteParameter("@Status",taxpayerInfo.Status),
                                         new SQLiteParameter("@Location",(int)taxpayerInfo.Location)
                                     };
                DbHelper.ExecuteNonQuery(comm, para);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Updates the editable details by TaxpayerId. Status and UploadState are left unchanged;
        /// Delete and ModifyUploadState are the methods that set them.
        /// </summary>
        public void Modify(Taxpayer taxpayerInfo)
        {
            try
            {
                string comm = @"update [Taxpayer] set [TaxpayerName] = @TaxpayerName,[RegistryNo] = @RegistryNo,[Address] = @Address,[TaxpayerTel] = @TaxpayerTel,
                                [JuridicalPerson] = @JuridicalPerson,[Location] = @Location where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] para = {
                                         new SQLiteParameter("@TaxpayerName",taxpayerInfo.TaxpayerName),
                                         new SQLiteParameter("@RegistryNo",Encryptor.Encrypt(taxpayerInfo.RegistryNo)),
                                         new SQLiteParameter("@Address",taxpayerInfo.Address),
                                         new SQLiteParameter("@TaxpayerTel",taxpayerInfo.TaxpayerTel),
                                         new SQLiteParameter("@JuridicalPerson",taxpayerInfo.JuridicalPerson),
                                         new SQLiteParameter("@Location",(int)taxpayerInfo.Location),
                                         new SQLiteParameter("@TaxpayerId",taxpayerInfo.TaxpayerId)
                                     };
                DbHelper.ExecuteNonQuery(comm, para);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Writes only UploadState, so changing the upload flag cannot overwrite the taxpayer's
        /// details.
        /// </summary>
        public void ModifyUploadState(Taxpayer taxpayerInfo)
        {
            try
            {
                string comm = @"update [Taxpayer] set [UploadState] = @UploadState where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] para = {
                                         new SQLiteParameter("@UploadState",taxpayerInfo.UploadState),
                                         new SQLiteParameter("@TaxpayerId",taxpayerInfo.TaxpayerId)
                                     };
                DbHelper.ExecuteNonQuery(comm, para);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        public void Delete(Taxpayer taxpayerInfo)
        {
            try
            {
                // Soft delete: the row stays in the table with Status set to 2, and the select
                // methods in this class still return it.
                string comm = "update [Taxpayer] set [Status] = 2 where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter para = new SQLiteParameter("@TaxpayerId", taxpayerInfo.TaxpayerId);
                DbHelper.ExecuteNonQuery(comm, para);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Encrypts the input before comparing because the column holds encrypted text. A count
        /// above zero means the number is already registered.
        /// </summary>
        public bool Exists(string registryNo)
        {
            try
            {
                string comm = "select count(*) from [Taxpayer] where [RegistryNo] = @RegistryNo";
                SQLiteParameter para = new SQLiteParameter("@RegistryNo", Encryptor.Encrypt( registryNo));

                object obj = DbHelper.ExecuteScale(comm, para);
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Counts rows with this registry number that belong to a different TaxpayerId, so a record
        /// being edited does not match itself when its number is unchanged.
        /// </summary>
        public bool Exists(string registryNo,string taxpayerId)
        {
            try
            {
                string comm = "select count(*) from [Taxpayer] where [RegistryNo] = @RegistryNo and [TaxpayerId] <> @TaxpayerId";
                SQLiteParameter[] para = {
                                         new SQLiteParameter("@RegistryNo",Encryptor.Encrypt(registryNo)),
                                         new SQLiteParameter("@TaxpayerId",taxpayerId)
                                     };

                object obj = DbHelper.ExecuteScale(comm, para);
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        /// <summary>
        /// Returns the taxpayer with this TaxpayerId, or null when no row has it.
        /// </summary>
        public Taxpayer SelectTaxpayer(Taxpayer taxpayerInfo)
        {
            try
            {
                string comm = "select * from [Taxpayer] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter para = new SQLiteParameter("@TaxpayerId", taxpayerInfo.TaxpayerId);

                return this.GetTaxpayerFromDataReader(DbHelper.ExecuteDataReader(comm, para));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Matches on the encrypted registry number. With several matching rows, only the first one
        /// read is returned; with none, the result is null.
        /// </summary>
        public Taxpayer SelectTaxpayerByRegistryNo(string registryNo)
        {
            try
            {
                string comm = "select * from [Taxpayer] where [RegistryNo] = @RegistryNo";
                SQLiteParameter para = new SQLiteParameter("@RegistryNo", Encryptor.Encrypt(registryNo));

                return this.GetTaxpayerFromDataReader(DbHelper.ExecuteDataReader(comm, para));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// Loads every taxpayer, including rows soft-deleted with Status 2, keyed by decrypted
        /// registry number. Dictionary.Add throws on a duplicate key, so two rows with the same
        /// number make the whole call fail.
        /// </summary>
        public Dictionary<string, Taxpayer> SelectAllTaxpayer()
        {
            try
            {
                Dictionary<string, Taxpayer> result = new Dictionary<string, Taxpayer>();
                DataTable dtTaxpayer = DbHelper.ExecuteDataTable("select * from [Taxpayer]");
                foreach(DataRow row in dtTaxpayer.Rows)
                {
                    Taxpayer taxpayerInfo = new Taxpayer();
                    taxpayerInfo.TaxpayerId = row["TaxpayerId"].ToString();
                    // Decrypts so the dictionary key and the returned RegistryNo are the plain
                    // number, the same form callers pass to Exists.
                    taxpayerInfo.RegistryNo = Encryptor.Decrypt(row["RegistryNo"].ToString());
                    taxpayerInfo.TaxpayerName = row["TaxpayerName"].ToString();
                    taxpayerInfo.Address = row["Address"].ToString();
                    taxpayerInfo.TaxpayerTel = row["TaxpayerTel"].ToString();
                    taxpayerInfo.JuridicalPerson = row["JuridicalPerson"].ToString();
                    taxpayerInfo.Status = Convert.ToInt32(row["Status"]);
                    // Location is stored as an integer, so Enum.Parse receives a numeric string:
                    // "1" gives the member whose value is 1, and a number with no defined member
                    // still parses to that value.
                    taxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), row["Location"].ToString());
                    // Convert.ToBoolean turns a stored 0 into false and any other integer into
                    // true; a NULL here throws.
                    taxpayerInfo.UploadState = Convert.ToBoolean(row["UploadState"]);
                    result.Add(taxpayerInfo.RegistryNo, taxpayerInfo);
                }

                return result;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #region 私有方法
        /// <summary>
        /// Maps the first row only, decrypting RegistryNo, and returns null when the reader is
        /// empty. The finally block closes the reader and then the shared connection that
        /// ExecuteDataReader left open, even when mapping throws.
        /// </summary>
        private Taxpayer GetTaxpayerFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                Taxpayer taxpayerInfo = null;
                if (reader.Read())
                {
                    taxpayerInfo = new Taxpayer();
                    taxpayerInfo.TaxpayerId = reader["TaxpayerId"].ToString();
                    taxpayerInfo.RegistryNo = Encryptor.Decrypt(reader["RegistryNo"].ToString());
                    taxpayerInfo.TaxpayerName = reader["TaxpayerName"].ToString();
                    taxpayerInfo.Address = reader["Address"].ToString();
                    taxpayerInfo.TaxpayerTel = reader["TaxpayerTel"].ToString();
                    taxpayerInfo.JuridicalPerson = reader["JuridicalPerson"].ToString();
                    taxpayerInfo.Status = Convert.ToInt32(reader["Status"]);
                    taxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), reader["Location"].ToString());
                    taxpayerInfo.UploadState = Convert.ToBoolean(reader["UploadState"]);
                }

                return taxpayerInfo;
            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// DataTable overload of the mapper that returns a list instead of a dictionary. It uses
        /// the same column mapping as SelectAllTaxpayer, but it keeps duplicate registry numbers
        /// and preserves row order.
        /// </summary>
        private IList<Taxpayer> GetTaxpayerFromDataReader(DataTable dt)
        {
            try
            {
                IList<Taxpayer> TaxpayerList = new List<Taxpayer>();
                foreach (DataRow row in dt.Rows)
                {
                    Taxpayer taxpayerInfo = new Taxpayer();
                    taxpayerInfo.TaxpayerId = row["TaxpayerId"].ToString();
                    taxpayerInfo.RegistryNo = Encryptor.Decrypt(row["RegistryNo"].ToString());
                    taxpayerInfo.TaxpayerName = row["TaxpayerName"].ToString();
                    taxpayerInfo.Address = row["Address"].ToString();
                    taxpayerInfo.TaxpayerTel = row["TaxpayerTel"].ToString();
                    taxpayerInfo.JuridicalPerson = row["JuridicalPerson"].ToString();
                    taxpayerInfo.Status = Convert.ToInt32(row["Status"]);
                    taxpayerInfo.Location = (UserLocation)Enum.Parse(typeof(UserLocation), row["Location"].ToString());
                    taxpayerInfo.UploadState = Convert.ToBoolean(row["UploadState"]);

                    TaxpayerList.Add(taxpayerInfo);
                }

                return TaxpayerList;
            }
            catch (Exception err)
            {
                throw err;
            }
        }
        
        #endregion
    }
}
