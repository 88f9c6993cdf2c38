/*
 * Stores and loads the outfall details of an invoice through DbHelper, using OLE DB positional
 * parameters. Insert writes one OutfallInvoices row. SelectOutfallInvoice maps one row onto a new
 * OutfallInvoice; for a red invoice it follows RedInvoices to the linked blue invoice and returns
 * that invoice's outfall row. The reader stays open while columns are mapped, then the finally
 * block closes it before calling DbHelper.CloseConnection.
 */
using System;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    public class OutfallInvoiceService : IOutfallInvoiceService
    {
        /// <summary>
        /// 插入外发票数据
        /// </summary>
        /// <param name="outfallInvoiceInfo">外发票实体对象</param>
        public void Insert(OutfallInvoice outfallInvoiceInfo)
        {
            try
            {
                // The twenty ? placeholders are positional: OLE DB ignores parameter names and
                // binds by order, so this column list and the array below must keep the same
                // order.
                string strSql = @"insert into [OutfallInvoices]([Id],[InvoiceId],[CustomerName],[CustomerCode],[CustomerAddr],
                                [CustomerTel],[StartPort],[MidwayPort],[DestnPort],[TradeMode],[Payment],[MoneyType],[TransitMode],
                                [ContractNo],[CreditNo],[UnitName],[UnitAddress],[UnitTel],[UnitFax],[PayeeName]) 
                                values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";

                // Each entry fills the placeholder at its index; for example, the third entry
                // (CustomerName) goes to the third column, [CustomerName].
                OleDbParameter[] parameters = 
                {
                    new OleDbParameter("?", outfallInvoiceInfo.Id),
                    new OleDbParameter("?", outfallInvoiceInfo.InvoiceId),
                    new OleDbParameter("?", outfallInvoiceInfo.CustomerName),
                    new OleDbParameter("?", outfallInvoiceInfo.CustomerCode),
                    new OleDbParameter("?", outfallInvoiceInfo.CustomerAddr),
                    new OleDbParameter("?", outfallInvoiceInfo.CustomerTel),
                    new OleDbParameter("?", outfallInvoiceInfo.StartPort),
                    new OleDbParameter("?", outfallInvoiceInfo.MidwayPort), 
                    new OleDbParameter("?", outfallInvoiceInfo.DestnPort),
                    new OleDbParameter("?", outfallInvoiceInfo.TradeMode),
                    new OleDbParameter("?", outfallInvoiceInfo.Payment),
                    new OleDbParameter("?", outfallInvoiceInfo.MoneyType), 	
                    new OleDbParameter("?", outfallInvoiceInfo.TransitMode),
                    new OleDbParameter("?", outfallInvoiceInfo.ContractNo),
                    new OleDbParameter("?", outfallInvoiceInfo.CreditNo),
                    new OleDbParameter("?", outfallInvoiceInfo.UnitName),
					new OleDbParameter("?", outfallInvoiceInfo.UnitAddress),
                    new OleDbParameter("?", outfallInvoiceInfo.UnitTel),
                    new OleDbParameter("?", outfallInvoiceInfo.UnitFax),
                    new OleDbParameter("?", outfallInvoiceInfo.PayeeName)
				};

                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// 查找一条发票记录
        /// </summary>
        /// <param name="invoiceInfo">发票实体对象</param>
        public OutfallInvoice SelectOutfallInvoice(Invoice invoiceInfo)
        {
            try
            {
                // Declared outside the inner try so that the finally block can close it whether
                // the mapping succeeds or fails.
                OleDbDataReader dr = null;
                try
                {
                    string strSql = string.Empty;
                    if (invoiceInfo.IsRed)
                    {
                        // Example: if RedInvoices links red invoice R to blue invoice B, this
                        // query returns the OutfallInvoices row whose InvoiceId is B. The
                        // parentheses follow Access syntax for chaining inner joins.
                        strSql = @"select o.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) 
                            inner join [OutfallInvoices] o on o.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = ?";
                    }
                    else
                    {
                        strSql = "select * from [OutfallInvoices] where [InvoiceId] = ?";
                    }
                    OleDbParameter paramInvId = new OleDbParameter("?", invoiceInfo.InvoiceId);
                    dr = DbHelper.ExecuteDataReader(strSql, paramInvId);
                    OutfallInvoice result = null;
                    // Only the first matching row is used; if no row matches, the method returns
                    // null.
                    if (dr.Read())
                    {
                        result = new OutfallInvoice();
                        // Runs before the assignments below, so the row's values win for the
                        // fields they set. InvoiceId is not read from the row, and for a red
                        // invoice the row carries the blue id.
                        invoiceInfo.Clone(result);

                        // A NULL column becomes an empty string through DBNull.ToString, so the
                        // string fields are never null after a match.
                        result.Id = dr["Id"].ToString();
                        result.CustomerName = dr["CustomerName"].ToString();
                        result.CustomerCode = dr["CustomerCode"].ToString();
                        result.CustomerAddr = dr["CustomerAddr"].ToString();
                        result.CustomerTel = dr["CustomerTel"].ToString();
                        result.StartPort = dr["StartPort"].ToString();
                        result.MidwayPort = dr["MidwayPort"].ToString();
                        result.DestnPort = dr["DestnPort"].ToString();
                        result.TradeMode = dr["TradeMode"].ToString();
                        result.Payment = dr["Payment"].ToString();
                        result.MoneyType = dr["MoneyType"].ToString();
                        result.TransitMode = dr["TransitMode"].ToString();
                        result.ContractNo = dr["ContractNo"].ToString();
                        result.CreditNo = dr["CreditNo"].ToString();
                        result.UnitName = dr["UnitName"].ToString();
                        result.UnitAddress = dr["UnitAddress"].ToString();
                        result.UnitTel = dr["UnitTel"].ToString();
                        result.UnitFax = dr["UnitFax"].ToString();
                        result.PayeeName = dr["PayeeName"].ToString();
                    }

                    return result;
                }
                catch (Exception ex)
                {
                    throw (ex);
                }
                finally
                {
                    // A null reader means the query never returned one, and then nothing is closed
                    // here.
                    if (dr != null)
                    {
                        dr.Close();
                        // Runs after dr.Close, so the reader is finished before its connection is
                        // closed.
                        DbHelper.CloseConnection();
                    }
                }
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }
    }
}
