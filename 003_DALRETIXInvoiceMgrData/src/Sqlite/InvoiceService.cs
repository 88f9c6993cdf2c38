/*
 * Stores invoice records in a SQLite database and reads them back, implementing IInvoiceService on
 * top of the static DbHelper. Insert writes one Invoices row, turning the state and mode enums
 * into integers, and Modify later changes that row's state, export and upload flags. The read
 * queries join Invoices to InvoiceBook on the book id and InvoiceBook to InvoiceType on the type
 * id, so each invoice comes back with its book and type. Statistics queries group by month or day
 * of DrawTime and return dictionaries. Record queries pass a DataTable or a reader to two private
 * mappers, which read columns by the aliases the SELECT lists define, so queries and mappers must
 * change together.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Data;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 发票数据库操作类
    /// </summary>
    public class InvoiceService : IInvoiceService
    {
        /// <summary>
        /// 插入传入的发票数据
        /// </summary>
        /// <param name="invoiceInfo">传入的发票数据</param>
        public void Insert(Invoice invoiceInfo)
        {
            // Every public method follows this pattern: build parameterized SQL, run it through
            // DbHelper, and rethrow the caught exception object, so any database or conversion
            // failure reaches the caller.
            try
            {
                // The column list and the values list pair up by position, 24 of each, so a column
                // added to one list must be added to the other at the same place. InvoiceWithNo is
                // not part of this insert.
                string sqlText = @"insert into [Invoices]([InvoiceId],[InvoiceBookId],[InvoiceNo],[MachinePrintCode],[MachinePrintNo],
                            [MachineNo],[TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],[State],[IsRed],
                            [IsExport],[IsUpload],[IsHandInvoice],[InvoiceMode],[Remark],[TaxpayerName],[TaxpayerNo],[TaxpayerAddr],
                            [TaxpayerTel],[TaxpayerId]) values(@InvoiceId,@InvoiceBookId,@InvoiceNo,@MachinePrintCode,@MachinePrintNo,
                            @MachineNo,@TaxControlCode,@IndustryName,@DrawTime,@Drawer,@TotalMoney,@BankName,@State,@IsRed,@IsExport,
                            @IsUpload,@IsHandInvoice,@InvoiceMode,@Remark,@TaxpayerName,@TaxpayerNo,@TaxpayerAddr,@TaxpayerTel,@TaxpayerId)";
                // InvoiceBookInfo is dereferenced to get BookId, so an invoice with no book
                // attached throws before any SQL runs. The state and mode enums are stored as
                // their integer values; the mappers turn that text back into the enum with
                // Enum.Parse.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                { 
                    new SQLiteParameter("@InvoiceId",invoiceInfo.InvoiceId),
                    new SQLiteParameter("@InvoiceBookId",invoiceInfo.InvoiceBookInfo.BookId),
                    new SQLiteParameter("@InvoiceNo",invoiceInfo.InvoiceNo),
                    new SQLiteParameter("@MachinePrintCode",invoiceInfo.MachinePrintCode),
                    new SQLiteParameter("@MachinePrintNo",invoiceInfo.MachinePrintNo),
                    new SQLiteParameter("@MachineNo",invoiceInfo.MachineNo),
                    new SQLiteParameter("@TaxControlCode",invoiceInfo.TaxControlCode),
                    new SQLiteParameter("@IndustryName",invoiceInfo.IndustryName),
                    new SQLiteParameter("@DrawTime",invoiceInfo.DrawTime),
                    new SQLiteParameter("@Drawer",invoiceInfo.Drawer),
                    new SQLiteParameter("@TotalMoney",invoiceInfo.TotalMoney),
                    new SQLiteParameter("@BankName",invoiceInfo.BankName),
                    new SQLiteParameter("@State",(int)invoiceInfo.InvoiceState),
                    new SQLiteParameter("@IsRed",invoiceInfo.IsRed),
                    new SQLiteParameter("@IsExport",invoiceInfo.IsExport),
                    new SQLiteParameter("@IsUpload",invoiceInfo.IsUpload),
                    new SQLiteParameter("@IsHandInvoice",invoiceInfo.IsHandInvoice),
                    new SQLiteParameter("@InvoiceMode",(int)invoiceInfo.InvoiceMode),
                    new SQLiteParameter("@Remark",invoiceInfo.Remark),
                    new SQLiteParameter("@TaxpayerName",invoiceInfo.TaxpayerName),
                    new SQLiteParameter("@TaxpayerNo",invoiceInfo.TaxpayerNo),
                    new SQLiteParameter("@TaxpayerAddr",invoiceInfo.TaxpayerAddr),
                    new SQLiteParameter("@TaxpayerTel",invoiceInfo.TaxpayerTel),
                    new SQLiteParameter("@TaxpayerId",invoiceInfo.TaxpayerId)
                };

                // The affected-row count, if DbHelper returns one, is not read, so a failed
                // constraint surfaces only as an exception from this call.
                DbHelper.ExecuteNonQuery(sqlText, parameters);
            }
            catch (Exception ex)
            {
                // Rethrowing inside the catch means the exception still reaches the caller;
                // nothing is logged or swallowed here.
                throw ex;
            }
        }

        /// <summary>
        /// 更新传入的发票数据
        /// </summary>
        /// <param name="invoiceInfo">传入的发票数据</param>
        public void Modify(Invoice invoiceInfo)
        {
            try
            {
                // Only State, IsExport and IsUpload are overwritten. Every other column keeps its
                // inserted value, so editing amounts, numbers or taxpayer fields through this
                // method has no effect.
                string sqlText = @"update [Invoices] set [State] = @State,[IsExport] = @IsExport,[IsUpload] = @IsUpload where [InvoiceId] = @InvoiceId";
                // Rows are matched by InvoiceId alone. An id with no row updates nothing and
                // raises no error, because the statement is valid SQL whether or not a row
                // matches.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                { 
                    new SQLiteParameter("@State",(int)invoiceInfo.InvoiceState),
                    new SQLiteParameter("@IsExport",invoiceInfo.IsExport),
                    new SQLiteParameter("@IsUpload",invoiceInfo.IsUpload),
                    new SQLiteParameter("@InvoiceId",invoiceInfo.InvoiceId)
                };

                // The result of the update is not checked, so callers cannot tell from this method
                // whether a row was changed.
                DbHelper.ExecuteNonQuery(sqlText, parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查发票信息是否已经存在
        /// </summary>
        /// <param name="invoiceInfo">要检查的发票信息</param>
        /// <returns>true:存在;false:不存在</returns>
        public bool Exists(Invoice invoiceInfo)
        {
            try
            {
                // An invoice counts as existing when a row has the same invoice number and
                // taxpayer and its book's CatagoryCode and its type's TypeCode also match. An
                // invoice whose book or type row is missing fails the inner joins and is never
                // found.
                string sqlText = @"select count(*) from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) 
                                inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where [TypeCode] = @TypeCode and 
                                [CatagoryCode] = @CatagoryCode and i.[InvoiceNo] = @InvoiceNo and i.[TaxpayerId] = @TaxpayerId";
                // The type code is reached through InvoiceBookInfo.InvoiceTypeInfo, so both nested
                // objects must be set or this throws a NullReferenceException before querying.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@TypeCode",invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode),
                    new SQLiteParameter("@CatagoryCode",invoiceInfo.InvoiceBookInfo.CatagoryCode),
                    new SQLiteParameter("@InvoiceNo",invoiceInfo.InvoiceNo),
                    new SQLiteParameter("@TaxpayerId",invoiceInfo.TaxpayerId)
                };

                // count(*) returns one row even when nothing matches, so the scalar is normally a
                // number, zero when there is no match.
                object obj = DbHelper.ExecuteScale(sqlText, parameters);
                // The DBNull test comes first so that Convert.ToInt32 never receives DBNull. Any
                // count above zero, including duplicates such as 2, gives true.
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 检查发票信息是否已经存在
        /// </summary>
        /// <param name="typeCode">发票类型编码</param>
        /// <param name="catagoryCode">发票卷编码</param>
        /// <param name="invoiceNo">要检查的发票编号</param>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>true:存在;false:不存在</returns>
        public bool Exists(string typeCode, string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // Same query as the overload taking an Invoice, but the four keys come straight
                // from the arguments, so callers can test for an invoice without building the
                // nested book and type objects.
                string sqlText = @"select count(*) from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) 
                                inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where [TypeCode] = @TypeCode and 
                                [CatagoryCode] = @CatagoryCode and i.[InvoiceNo] = @InvoiceNo and i.[TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@TypeCode",typeCode),
                    new SQLiteParameter("@CatagoryCode",catagoryCode),
                    new SQLiteParameter("@InvoiceNo",invoiceNo),
                    new SQLiteParameter("@TaxpayerId",taxpayerId)
                };

                object obj = DbHelper.ExecuteScale(sqlText, parameters);
                // A count of 0 gives false; 1 or more gives true.
                return obj != DBNull.Value && Convert.ToInt32(obj) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取保存到数据库中的发票数量
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>发票总数量</returns>
        public int SelectInvoiceCount(string taxpayerId)
        {
            try
            {
                // This counts Invoices rows for the taxpayer without joining books or types, so
                // invoices whose book or type is missing are still counted here, unlike in the
                // joined queries.
                string sqlText = @"select count(*) from [Invoices] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter parameter = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object obj = DbHelper.ExecuteScale(sqlText, parameter);
                // A DBNull scalar is mapped to 0 instead of being passed to Convert.ToInt32.
                return obj == DBNull.Value ? 0 : Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从数据库中读取一年每个月发票金额
        /// </summary>
        /// <param name="invoiceSearchInfo">要查询的条件</param>
        /// <returns>发票的集合</returns>
        public Dictionary<string, double> SelectMonthInvoiceMoneyOfYear(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                Dictionary<string, double> dicInvoices = new Dictionary<string, double>();
                // strftime('%Y-%m', DrawTime) buckets rows by year and month, and each bucket's
                // TotalMoney is summed. BETWEEN includes both StartTime and EndTime. Months with
                // no matching invoice produce no row, so the dictionary has gaps instead of zero
                // entries.
                string sqlText = @"select strftime('%Y-%m',[DrawTime]),sum([TotalMoney]) from (([Invoices] i inner join [InvoiceBook] b 
                                on b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId]) 
                                where t.[TypeCode] = @TypeCode and i.[TaxpayerId] = @TaxpayerId and i.[State] = @State and ([DrawTime] between @StartTime and @EndTime) 
                                 group by strftime('%Y-%m',[DrawTime])";
                // The state filter is fixed to InvoiceStateMode.Normal, cast to its integer value
                // the same way Insert stores it, so invoices in any other state are left out of
                // the totals.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@TypeCode",invoiceSearchInfo.InvoiceTypeCode),
                    new SQLiteParameter("@TaxpayerId",invoiceSearchInfo.TaxpayerId),
                    new SQLiteParameter("@State",(int)InvoiceStateMode.Normal),
                    new SQLiteParameter("@StartTime",invoiceSearchInfo.StartTime),
                    new SQLiteParameter("@EndTime",invoiceSearchInfo.EndTime)
                };

                // Column 0 is the month key text and column 1 is the summed money, by position,
                // because the SELECT gives them no aliases.
                DataTable dt = DbHelper.ExecuteDataTable(sqlText, parameters);
                foreach (DataRow row in dt.Rows)
                {
                    // Keys are unique because the query groups by the same expression, so Add does
                    // not meet a duplicate key here.
                    dicInvoices.Add(row[0].ToString(), Convert.ToDouble(row[1]));
                }
                return dicInvoices;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从数据库中读取一个月每天发票金额和数量
        /// </summary>
        /// <param name="invoiceSearchInfo">要查询的条件</param>
        /// <returns>发票的集合</returns>
        public Dictionary<string, double[]> SelectDayInvoiceMoneyOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                Dictionary<string, double[]> dicInvoices = new Dictionary<string, double[]>();
                // Works like the monthly query, but buckets by '%Y-%m-%d' and also returns
                // count(*), the number of normal invoices drawn that day within the range.
                string sqlText = @"select strftime('%Y-%m-%d',[DrawTime]),sum([TotalMoney]),count(*) from (([Invoices] i inner join 
                            [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] t on t.[TypeId] = 
                            b.[InvoiceTypeId]) where t.[TypeCode] = @TypeCode and i.[TaxpayerId] = @TaxpayerId and i.[State] = @State and 
                            ([DrawTime] between @StartTime and @EndTime) group by strftime('%Y-%m-%d',[DrawTime])";
                // As in the monthly query, the state filter is fixed to Normal, so these daily
                // amounts and counts cover normal invoices alone.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@TypeCode",invoiceSearchInfo.InvoiceTypeCode),
                    new SQLiteParameter("@TaxpayerId",invoiceSearchInfo.TaxpayerId),
                    new SQLiteParameter("@State",(int)InvoiceStateMode.Normal),
                    new SQLiteParameter("@StartTime",invoiceSearchInfo.StartTime),
                    new SQLiteParameter("@EndTime",invoiceSearchInfo.EndTime)
                };

                DataTable dt = DbHelper.ExecuteDataTable(sqlText, parameters);
                foreach (DataRow row in dt.Rows)
                {
                    // Each value is a two-slot array: slot 0 is the day's total money and slot 1
                    // is the invoice count converted to double. For example, a row with key day D,
                    // sum 350.5 and count 3 becomes [350.5, 3.0] under key D.
                    double[] invoiceInfo = new double[2];
                    invoiceInfo[0] = Convert.ToDouble(row[1]);
                    invoiceInfo[1] = Convert.ToDouble(row[2]);
                    // Day keys are unique because of the GROUP BY, so Add does not throw on a
                    // duplicate here.
                    dicInvoices.Add(row[0].ToString(), invoiceInfo);
                }
                return dicInvoices;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 从数据库中读取一年发票的每个月的发票数量
        /// </summary>
        /// <param name="invoiceSearchInfo">要查询的条件</param>
        /// <returns>发票的集合</returns>
        public Dictionary<string, int[]> SelectInvoiceCountOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                Dictionary<string, int[]> dicInvoices = new Dictionary<string, int[]>();
                // This query has no state filter. Rows are grouped by month, State and IsRed, so
                // one month can give several rows that the loop below folds into one entry. The
                // aliases InvoiceMonth, InvoiceState and InvoiceCount are the names the loop
                // reads.
                string sqlText = @"select strftime('%Y-%m',[DrawTime]) as InvoiceMonth,i.[State] as InvoiceState,[IsRed],count(i.[State]) 
                                as InvoiceCount from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner 
                                join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where t.[TypeCode] = @TypeCode and i.[TaxpayerId] = @TaxpayerId
                                and ([DrawTime] between @StartTime and @EndTime) group by strftime('%Y-%m',[DrawTime]),i.[State],[IsRed]";
                // No @State parameter is added, because this query counts invoices of every state.
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@TypeCode",invoiceSearchInfo.InvoiceTypeCode),
                    new SQLiteParameter("@TaxpayerId",invoiceSearchInfo.TaxpayerId),
                    new SQLiteParameter("@StartTime",invoiceSearchInfo.StartTime),
                    new SQLiteParameter("@EndTime",invoiceSearchInfo.EndTime)
                };
                DataTable dt = DbHelper.ExecuteDataTable(sqlText, parameters);

                // info always points at the array for the current row's month, created the first
                // time that month appears and fetched again for every later row of the same month.
                int[] info = null;
                string strYearMonth;
                foreach (DataRow row in dt.Rows)
                {
                    strYearMonth = row["InvoiceMonth"].ToString();
                    // Several grouped rows share a month, so the array is created on the first of
                    // them and reused for the rest.
                    if (!dicInvoices.ContainsKey(strYearMonth))
                    {
                        info = new int[3];
                        dicInvoices.Add(strYearMonth, info);
                    }
                    // Reading back from the dictionary makes info refer to the stored array, so
                    // the increments below change the dictionary's value directly.
                    info = dicInvoices[strYearMonth];

                    // Slot 0 collects rows in the Normal state and slot 1 collects rows in every
                    // other state. The stored integer text is parsed back into the enum to compare
                    // it.
                    if ((InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), row["InvoiceState"].ToString()) == InvoiceStateMode.Normal)
                    {
                        info[0] += Convert.ToInt32(row["InvoiceCount"]);
                    }
                    else
                    {
                        // Rows in any non-Normal state are all summed into slot 1; the states are
                        // not kept apart.
                        info[1] += Convert.ToInt32(row["InvoiceCount"]);
                    }

                    // Slot 2 counts red invoices on top of slots 0 and 1, so a red invoice is
                    // counted twice: once by state and once here. For example, one month with
                    // grouped rows (Normal, not red, 5), (Normal, red, 2) and (other state, not
                    // red, 1) ends as [7, 1, 2].
                    if (Convert.ToBoolean(row["IsRed"]))
                    {
                        info[2] += Convert.ToInt32(row["InvoiceCount"]);
                    }
                }
                // Months with no invoice in range have no key; callers get an empty dictionary
                // when nothing matches.
                return dicInvoices;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取传入的查询条件的发票集合
        /// </summary>
        /// <param name="invoiceSearchInfo">要查询的条件</param>
        /// <returns>发票的集合</returns>
        public IList<Invoice> SelectInvoiceList(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                // The base query always filters by type code, DrawTime range and taxpayer.
                // Optional filters below are appended as extra AND clauses before the ORDER BY.
                // Columns that share a name across the joined tables are given aliases such as
                // IState, IRemark and TRemark, which GetInvoiceListFromDataTable reads by name.
                StringBuilder sbSqlText = new StringBuilder(@"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],
                                [MachineNo],[TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],
                                [CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],[TypeName],
                                [TypeCode],[InSystemCode],[MaxItem],[IsExportService],t.[Remark] 
                                as TRemark from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join 
                                [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where t.[TypeCode] = @TypeCode and ([DrawTime] 
                                between @StartTime and @EndTime) and i.[TaxpayerId] = @TaxpayerId");
                // A list is used because the number of parameters depends on which optional
                // filters are used, and every placeholder appended to the SQL must get a matching
                // parameter here.
                List<SQLiteParameter> lstParameter = new List<SQLiteParameter>();
                lstParameter.Add(new SQLiteParameter("@TypeCode", invoiceSearchInfo.InvoiceTypeCode));
                lstParameter.Add(new SQLiteParameter("@StartTime", invoiceSearchInfo.StartTime));
                lstParameter.Add(new SQLiteParameter("@EndTime", invoiceSearchInfo.EndTime));
                lstParameter.Add(new SQLiteParameter("@TaxpayerId", invoiceSearchInfo.TaxpayerId));
                // An empty or null InvoiceNo adds no filter. Otherwise the value is passed through
                // DbHelper.AppendSignRight and compared with LIKE, not with equality.
                if (!string.IsNullOrEmpty(invoiceSearchInfo.InvoiceNo))
                {
                    sbSqlText.Append(" and [InvoiceNo] like @InvoiceNo");
                    // The clause and its parameter are added together, so the @InvoiceNo
                    // placeholder always has a value when it appears in the SQL.
                    lstParameter.Add(new SQLiteParameter("@InvoiceNo", DbHelper.AppendSignRight(invoiceSearchInfo.InvoiceNo)));
                }

                if (!string.IsNullOrEmpty(invoiceSearchInfo.Drawer))
                {
                    sbSqlText.Append(" and i.[Drawer] like @Drawer");
                    lstParameter.Add(new SQLiteParameter("@Drawer", DbHelper.AppendSignRight(invoiceSearchInfo.Drawer)));
                }

                // InvoiceState works as a three-way switch: 1 keeps rows whose stored State equals
                // 10, 2 keeps every row whose State differs from 10, and any other value adds no
                // state filter. These clauses put the number directly in the SQL instead of using
                // a parameter.
                if (invoiceSearchInfo.InvoiceState == 1)
                {
                    sbSqlText.Append(" and i.[State] = 10");
                }
                else if (invoiceSearchInfo.InvoiceState == 2)
                {
                    sbSqlText.Append(" and i.[State] <> 10");
                }

                // ExportState 0 means no filter. 1 keeps exported rows (IsExport = 1), and any
                // other nonzero value, for example 2, keeps rows with IsExport = 0.
                if (invoiceSearchInfo.ExportState != 0)
                {
                    sbSqlText.Append(" and i.[IsExport] = @IsExport");
                    // The flag is sent as the integer 1 or 0, to match how the column is compared
                    // in SQL.
                    lstParameter.Add(new SQLiteParameter("@IsExport", invoiceSearchInfo.ExportState == 1 ? 1 : 0));
                }
                // UploadState follows the same scheme as ExportState: 0 means no filter, 1 means
                // uploaded, and any other value means not uploaded.
                if (invoiceSearchInfo.UploadState != 0)
                {
                    sbSqlText.Append(" and i.[IsUpload] = @IsUpload");
                    lstParameter.Add(new SQLiteParameter("@IsUpload", invoiceSearchInfo.UploadState == 1 ? 1 : 0));
                }

                // When OnlyRedInvoice is false no clause is added, so red and non-red invoices are
                // both returned.
                if (invoiceSearchInfo.OnlyRedInvoice)
                {
                    sbSqlText.Append(" and i.[IsRed] = 1");
                }

                // ORDER BY must be appended last, after every WHERE clause. Newest DrawTime comes
                // first, and invoices with the same time are ordered by descending invoice number.
                sbSqlText.Append(" order by [DrawTime] desc,[InvoiceNo] desc");

                // The parameter list becomes an array for DbHelper, and the resulting table is
                // mapped into Invoice objects. An empty result gives an empty list, not null.
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sbSqlText.ToString(), lstParameter.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取传入的条件的发票
        /// </summary>
        /// <param name="catagoryCode">发票卷编码</param>
        /// <param name="invoiceNo">发票号码</param>
        /// <param name="taxpayerId">纳税人编码</param>
        /// <returns>发票数据</returns>
        public Invoice SelectInvoice(string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // Looks up one invoice by its book's CatagoryCode, its invoice number and its
                // taxpayer. The type code is not part of the match, so when several rows match,
                // only the first one the reader returns is mapped.
                string sqlText = @"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],
                                [CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],[TypeName],
                                [TypeCode],[InSystemCode],[MaxItem],[IsExportService],t.[Remark] 
                                as TRemark from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join 
                                [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where [CatagoryCode] = @CatagoryCode and 
                                i.[InvoiceNo] = @InvoiceNo and i.[TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] parameters = new SQLiteParameter[]
                {
                    new SQLiteParameter("@CatagoryCode",catagoryCode),
                    new SQLiteParameter("@InvoiceNo",invoiceNo),
                    new SQLiteParameter("@TaxpayerId",taxpayerId)
                };
                // The reader from DbHelper is handed to GetInvoiceFromDataReader, which is
                // responsible for closing it and the DbHelper connection. The result is null when
                // no row matches.
                return GetInvoiceFromDataReader(DbHelper.ExecuteDataReader(sqlText, parameters));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取传入的纳税人编号的发票信息
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>发票信息集合</returns>
        public IList<Invoice> SelectInvoiceList(string taxpayerId)
        {
            try
            {
                // Returns every invoice of one taxpayer with no range or type filter and no ORDER
                // BY, so the row order is whatever SQLite returns.
                string sqlText = @"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],[CatagoryCode],
                                [StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark 
                                from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join 
                                [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where i.[TaxpayerId] = @TaxpayerId";
                SQLiteParameter parameter = new SQLiteParameter("@TaxpayerId", taxpayerId);
                // Only the single taxpayer parameter is passed, since the query has no other
                // placeholders.
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sqlText, parameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 读取所有发票信息
        /// </summary>
        /// <returns>发票信息集合</returns>
        public IList<Invoice> SelectAllInvoices()
        {
            try
            {
                // Same joined column list as the other record queries, with no WHERE clause, so
                // every invoice that has a matching book and type is returned, across all
                // taxpayers.
                string sqlText = @"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],[CatagoryCode],
                                [StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark 
                                from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join 
                                [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId]";
                // null is passed for the parameters because the statement has no placeholders.
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sqlText, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 私有函数
        /// <summary>
        /// 从指定的DataReader中读取发票信息
        /// </summary>
        /// <param name="reader">指定的DataReader</param>
        /// <returns>发票信息</returns>
        private Invoice GetInvoiceFromDataReader(SQLiteDataReader reader)
        {
            try
            {
                // Starts as null so that an empty reader produces a null result instead of an
                // empty Invoice.
                Invoice invoiceInfo = null;
                // Read is called once, so at most the first row is mapped and any further rows are
                // ignored.
                if (reader.Read())
                {
                    invoiceInfo = new Invoice();
                    invoiceInfo.InvoiceId = reader["InvoiceId"].ToString();
                    invoiceInfo.InvoiceNo = reader["InvoiceNo"].ToString();
                    invoiceInfo.InvoiceWithNo = reader["InvoiceWithNo"].ToString();
                    invoiceInfo.MachinePrintCode = reader["MachinePrintCode"].ToString();
                    invoiceInfo.MachinePrintNo = reader["MachinePrintNo"].ToString();
                    invoiceInfo.MachineNo = reader["MachineNo"].ToString();
                    invoiceInfo.TaxControlCode = reader["TaxControlCode"].ToString();
                    invoiceInfo.IndustryName = reader["IndustryName"].ToString();
                    // DrawTime, TotalMoney and the book's numeric and date columns go through
                    // Convert, so a NULL in any of them throws and the finally block still runs.
                    invoiceInfo.DrawTime = Convert.ToDateTime(reader["DrawTime"]);
                    invoiceInfo.Drawer = reader["Drawer"].ToString();
                    invoiceInfo.TotalMoney = Convert.ToDouble(reader["TotalMoney"]);
                    invoiceInfo.BankName = reader["BankName"].ToString();
                    // The state and mode columns hold the integer values written by Insert.
                    // Enum.Parse accepts that numeric text and returns the matching enum value.
                    invoiceInfo.InvoiceState = (InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), reader["IState"].ToString());
                    invoiceInfo.IsRed = Convert.ToBoolean(reader["IsRed"]);
                    invoiceInfo.IsExport = Convert.ToBoolean(reader["IsExport"]);
                    invoiceInfo.IsUpload = Convert.ToBoolean(reader["IsUpload"]);
                    invoiceInfo.IsHandInvoice = Convert.ToBoolean(reader["IIsHandInvoice"]);
                    invoiceInfo.InvoiceMode = (InvoiceMode)Enum.Parse(typeof(InvoiceMode), reader["InvoiceMode"].ToString());
                    invoiceInfo.Remark = reader["IRemark"].ToString();
                    invoiceInfo.TaxpayerName = reader["ITaxpayerName"].ToString();
                    invoiceInfo.TaxpayerNo = reader["ITaxpayerNo"].ToString();
                    invoiceInfo.TaxpayerAddr = reader["ITaxpayerAddr"].ToString();
                    invoiceInfo.TaxpayerTel = reader["ITaxpayerTel"].ToString();
                    invoiceInfo.TaxpayerId = reader["ITaxpayerId"].ToString();
                    // A new InvoiceBook is built from the joined book columns, so the invoice
                    // carries its book data without a second query.
                    invoiceInfo.InvoiceBookInfo = new InvoiceBook();
                    invoiceInfo.InvoiceBookInfo.BookId = reader["BookId"].ToString();
                    invoiceInfo.InvoiceBookInfo.BookName = reader["BookName"].ToString();
                    invoiceInfo.InvoiceBookInfo.CatagoryCode = reader["CatagoryCode"].ToString();
                    invoiceInfo.InvoiceBookInfo.StartNo = Convert.ToInt32(reader["StartNo"]);
                    invoiceInfo.InvoiceBookInfo.EndNo = Convert.ToInt32(reader["EndNo"]);
                    invoiceInfo.InvoiceBookInfo.NextNo = Convert.ToInt32(reader["NextNo"]);
                    invoiceInfo.InvoiceBookInfo.IsDefault = Convert.ToBoolean(reader["IsDefault"]);
                    invoiceInfo.InvoiceBookInfo.IsFinished = Convert.ToBoolean(reader["IsFinished"]);
                    invoiceInfo.InvoiceBookInfo.CollarVotesTime = Convert.ToDateTime(reader["CollarVotesTime"]);
                    // The type data from the second join is nested inside the book, matching the
                    // InvoiceBookInfo.InvoiceTypeInfo path that Exists reads.
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeId = reader["TypeId"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName = reader["TypeName"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode = reader["TypeCode"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode = reader["InSystemCode"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(reader["MaxItem"]);
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(reader["IsExportService"]);
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.Remark = reader["TRemark"].ToString();
                }
                // Returns either a fully filled Invoice or null; a partly filled one is never
                // returned, because any conversion failure throws instead.
                return invoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block runs on success, on an empty result and on exceptions alike.
                // The reader is closed before DbHelper.CloseConnection is called, so the
                // connection is not closed under an open reader.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 从指定的DataTable当中读取发票信息的集合
        /// </summary>
        /// <param name="dt">指定的DataTable</param>
        /// <returns>发票信息的集合</returns>
        private IList<Invoice> GetInvoiceListFromDataTable(DataTable dt)
        {
            try
            {
                // The list is created before the loop, so a table with no rows gives an empty
                // list.
                IList<Invoice> lstInvoices = new List<Invoice>();
                Invoice invoiceInfo;
                foreach (DataRow row in dt.Rows)
                {
                    // A new Invoice, InvoiceBook and InvoiceType are created for every row, so two
                    // invoices from the same book hold separate book objects, and changing one
                    // does not affect the other.
                    invoiceInfo = new Invoice();
                    invoiceInfo.InvoiceId = row["InvoiceId"].ToString();
                    invoiceInfo.InvoiceNo = row["InvoiceNo"].ToString();
                    invoiceInfo.InvoiceWithNo = row["InvoiceWithNo"].ToString();
                    invoiceInfo.MachinePrintCode = row["MachinePrintCode"].ToString();
                    invoiceInfo.MachinePrintNo = row["MachinePrintNo"].ToString();
                    invoiceInfo.MachineNo = row["MachineNo"].ToString();
                    invoiceInfo.TaxControlCode = row["TaxControlCode"].ToString();
                    invoiceInfo.IndustryName = row["IndustryName"].ToString();
                    invoiceInfo.DrawTime = Convert.ToDateTime(row["DrawTime"]);
                    invoiceInfo.Drawer = row["Drawer"].ToString();
                    invoiceInfo.TotalMoney = Convert.ToDouble(row["TotalMoney"]);
                    invoiceInfo.BankName = row["BankName"].ToString();
                    invoiceInfo.InvoiceState = (InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), row["IState"].ToString());
                    invoiceInfo.IsRed = Convert.ToBoolean(row["IsRed"]);
                    invoiceInfo.IsExport = Convert.ToBoolean(row["IsExport"]);
                    invoiceInfo.IsUpload = Convert.ToBoolean(row["IsUpload"]);
                    invoiceInfo.IsHandInvoice = Convert.ToBoolean(row["IIsHandInvoice"]);
                    invoiceInfo.InvoiceMode = (InvoiceMode)Enum.Parse(typeof(InvoiceMode), row["InvoiceMode"].ToString());
                    invoiceInfo.Remark = row["IRemark"].ToString();
                    invoiceInfo.TaxpayerName = row["ITaxpayerName"].ToString();
                    invoiceInfo.TaxpayerNo = row["ITaxpayerNo"].ToString();
                    invoiceInfo.TaxpayerAddr = row["ITaxpayerAddr"].ToString();
                    invoiceInfo.TaxpayerTel = row["ITaxpayerTel"].ToString();
                    invoiceInfo.TaxpayerId = row["ITaxpayerId"].ToString();
                    // The mapping matches GetInvoiceFromDataReader column for column. A column
                    // renamed in the SQL aliases must be renamed in both mappers.
                    invoiceInfo.InvoiceBookInfo = new InvoiceBook();
                    invoiceInfo.InvoiceBookInfo.BookId = row["BookId"].ToString();
                    invoiceInfo.InvoiceBookInfo.BookName = row["BookName"].ToString();
                    invoiceInfo.InvoiceBookInfo.CatagoryCode = row["CatagoryCode"].ToString();
                    invoiceInfo.InvoiceBookInfo.StartNo = Convert.ToInt32(row["StartNo"]);
                    invoiceInfo.InvoiceBookInfo.EndNo = Convert.ToInt32(row["EndNo"]);
                    invoiceInfo.InvoiceBookInfo.NextNo = Convert.ToInt32(row["NextNo"]);
                    invoiceInfo.InvoiceBookInfo.IsDefault = Convert.ToBoolean(row["IsDefault"]);
                    invoiceInfo.InvoiceBookInfo.IsFinished = Convert.ToBoolean(row["IsFinished"]);
                    invoiceInfo.InvoiceBookInfo.CollarVotesTime = Convert.ToDateTime(row["CollarVotesTime"]);
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeId = row["TypeId"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName = row["TypeName"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode = row["TypeCode"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode = row["InSystemCode"].ToString();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(row["MaxItem"]);
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(row["IsExportService"]);
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.Remark = row["TRemark"].ToString();
                    lstInvoices.Add(invoiceInfo);
                }
                // Rows keep the order of the DataTable, so the ORDER BY in SelectInvoiceList
                // carries through to the returned list.
                return lstInvoices;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        #endregion
    }
}
