/*
 * Stores and looks up invoice types in the InvoiceType table through OLE DB, turning rows into
 * InvoiceType objects and back. Each method pairs a SQL string that uses positional ? placeholders
 * with an OleDbParameter array in the same order, and calls DbHelper. Every lookup except the
 * insert is limited by TaxpayerId. An invoice type counts as existing when its TypeCode is already
 * used under the same taxpayer. Single-row reads share GetInvoiceTypeFromDataReader, which closes
 * the reader and calls DbHelper.CloseConnection afterwards, and list reads share
 * GetInvoiceTypeListFromDataTable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 发票类型信息访问层接口的实现(Access)
    /// </summary>
    public class InvoiceTypeService: IInvoiceTypeService
    {
        /// <summary>
        /// 新增一个发票类型信息
        /// </summary>
        /// <param name="invoiceTypeInfo">发票类型详细信息实体类</param>
        public void Insert(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // OLE DB binds ? placeholders by position, so the eight parameters below must
                // follow the column order written here.
                string InsertString = @"insert into [InvoiceType]([TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],
                                [isExportService],[Remark],[TaxpayerId]) values(?,?,?,?,?,?,?,?)";
                // A null or empty Remark is stored as an empty string, so the Remark column
                // receives a string even when the object carries null.
                OleDbParameter[] parameter = {
                                           new OleDbParameter("?",invoiceTypeInfo.TypeId),
                                           new OleDbParameter("?",invoiceTypeInfo.TypeName),
                                           new OleDbParameter("?",invoiceTypeInfo.TypeCode),
                                           new OleDbParameter("?",invoiceTypeInfo.InSystemCode),
                                           new OleDbParameter("?",invoiceTypeInfo.MaxItem),
                                           new OleDbParameter("?",invoiceTypeInfo.IsExportService),
                                           new OleDbParameter("?",string.IsNullOrEmpty(invoiceTypeInfo.Remark)?"":invoiceTypeInfo.Remark),         
                                           new OleDbParameter("?",invoiceTypeInfo.TaxpayerId)
                                         };
                DbHelper.ExecuteNonQuery(InsertString, parameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断一个发票类型信息是否已存在
        /// </summary>
        /// <param name="invoiceTypeInfo">发票类型详细信息实体类</param>
        public bool Exists(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // Uniqueness is checked by TypeCode within one taxpayer, so the same code under
                // another taxpayer does not count. TypeId and TypeName are not checked.
                string SelectString = "select count(*) from [InvoiceType] where [TypeCode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = {
                                                 new OleDbParameter("?",invoiceTypeInfo.TypeCode),
                                                 new OleDbParameter("?",invoiceTypeInfo.TaxpayerId)
                                              };
                object result = DbHelper.ExecuteScale(SelectString, parameter);

                // A count of 1 gives true and a count of 0 gives false. DBNull is tested first
                // because Convert.ToInt32 throws on it.
                return result == DBNull.Value ? false : Convert.ToInt32(result) > 0 ? true : false;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据纳税人Id获取发票类型列表
        /// </summary>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>发票类型列表</returns>
        public IList<InvoiceType> SelectInvoiceTypeList(string taxpayerId)
        {
            try
            {
                // Rows are sorted by InSystemCode using the column's stored type. A taxpayer with
                // no rows gives an empty list.
                string SelectString = "select * from [InvoiceType] where [TaxpayerId] = ? order by [InSystemCode]";
                OleDbParameter parameter = new OleDbParameter("?", taxpayerId);

                return GetInvoiceTypeListFromDataTable(DbHelper.ExecuteDataTable(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票类型Id从数据表获取发票类型详细信息
        /// </summary>
        /// <param name="invoiceTypeInfo">发票类型详细信息实体类</param>
        public InvoiceType SelectInvoiceType_By_TypeId(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // Because of the TaxpayerId condition, a TypeId that belongs to another taxpayer
                // returns null rather than that row.
                string SelectString = "select * from [InvoiceType] where [TypeId] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = {
                                                 new OleDbParameter("?",invoiceTypeInfo.TypeId),
                                                 new OleDbParameter("?",invoiceTypeInfo.TaxpayerId)
                                             };

                return GetInvoiceTypeFromDataReader(DbHelper.ExecuteDataReader(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票类型代码从数据表获取发票类型详细信息
        /// </summary>
        /// <param name="invoiceTypeInfo">发票类型详细信息实体类</param>
        public InvoiceType SelectInvoiceType_By_TypeCode(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // Runs the same query with the same parameters as SelectInvoiceType below, so both
                // methods return the same row for the same input.
                string SelectString = "select * from [InvoiceType] where [TypeCode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = {
                                                 new OleDbParameter("?",invoiceTypeInfo.TypeCode),
                                                 new OleDbParameter("?",invoiceTypeInfo.TaxpayerId)
                                             };

                return GetInvoiceTypeFromDataReader(DbHelper.ExecuteDataReader(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 根据发票类型代码和纳税人ID从数据表获取发票类型详细信息
        /// </summary>
        /// <param name="invoiceTypeInfo">发票类型详细信息实体类</param>
        public InvoiceType SelectInvoiceType(InvoiceType invoiceTypeInfo)
        {
            try
            {
                // Returns null when no type with this code exists for the taxpayer. If several
                // match, only the first row read is returned.
                string SelectString = "select * from [InvoiceType] where [TypeCode] = ? and [TaxpayerId] = ?";
                OleDbParameter[] parameter = {
                                                 new OleDbParameter("?",invoiceTypeInfo.TypeCode),
                                                 new OleDbParameter("?",invoiceTypeInfo.TaxpayerId)
                                             };

                return GetInvoiceTypeFromDataReader(DbHelper.ExecuteDataReader(SelectString, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从OleDbDataReader中得到发票类型信息实体类
        /// </summary>
        /// <param name="reader">OleDbDataReader</param>
        /// <returns>发票类型详细信息实体类</returns>
        private InvoiceType GetInvoiceTypeFromDataReader(OleDbDataReader reader)
        {
            try
            {
                InvoiceType invoiceTypeInfo = null;
                // Only the first row is mapped. With no row, the result stays null.
                if (reader.Read())
                {
                    invoiceTypeInfo = new InvoiceType();
                    invoiceTypeInfo.TypeId = reader["TypeId"].ToString();
                    invoiceTypeInfo.TypeName = reader["TypeName"].ToString();
                    invoiceTypeInfo.TypeCode = reader["TypeCode"].ToString();
                    invoiceTypeInfo.InSystemCode = reader["InSystemCode"].ToString();
                    // MaxItem and IsExportService go through Convert, which throws on DBNull,
                    // while text columns such as Remark turn DBNull into an empty string through
                    // ToString.
                    invoiceTypeInfo.MaxItem = Convert.ToInt32(reader["MaxItem"]);
                    invoiceTypeInfo.IsExportService = Convert.ToBoolean(reader["IsExportService"]);
                    invoiceTypeInfo.Remark = reader["Remark"].ToString();
                    invoiceTypeInfo.TaxpayerId = reader["TaxpayerId"].ToString();

                }
                return invoiceTypeInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Closes the reader and calls DbHelper.CloseConnection whether mapping succeeded,
                // found no row or threw.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 从DataTable中得到发票类型列表
        /// </summary>
        /// <param name="dt">DataTable</param>
        /// <returns>发票类型列表</returns>
        private IList<InvoiceType> GetInvoiceTypeListFromDataTable(DataTable dt)
        {
            try
            {
                IList<InvoiceType> typeList = new List<InvoiceType>();
                // An empty table yields an empty list. The DataTable is already filled, so this
                // helper needs no reader or connection handling, and it uses the same conversions
                // as the reader version.
                foreach (DataRow row in dt.Rows)
                {
                    InvoiceType invoiceTypeInfo = new InvoiceType();
                    invoiceTypeInfo.TypeId = row["TypeId"].ToString();
                    invoiceTypeInfo.TypeName = row["TypeName"].ToString();
                    invoiceTypeInfo.TypeCode = row["TypeCode"].ToString();
                    invoiceTypeInfo.InSystemCode = row["InSystemCode"].ToString();
                    invoiceTypeInfo.MaxItem = Convert.ToInt32(row["MaxItem"]);
                    invoiceTypeInfo.IsExportService = Convert.ToBoolean(row["IsExportService"]);
                    invoiceTypeInfo.Remark = row["Remark"].ToString();
                    invoiceTypeInfo.TaxpayerId = row["TaxpayerId"].ToString();
                    typeList.Add(invoiceTypeInfo);
                }
                return typeList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
