/*
 * Reads and writes invoice rows through DbHelper using Jet/Access SQL (bracketed names, #date#
 * literals, Format), joining each invoice to its invoice book and that book's invoice type. Every
 * statement uses positional '?' placeholders, so each parameter array or list must follow the
 * placeholder order in its SQL text. Single-invoice reads go through a data reader mapped by
 * GetInvoiceFromDataReader, and list reads go through a DataTable mapped by
 * GetInvoiceListFromDataTable. Both mappers read the column aliases defined by the select
 * statements, so the select lists and the mappers must change together. The statistics methods
 * group rows by formatted DrawTime text and fold them into dictionaries keyed by that text.
 */
using System;
using System.Collections.Generic;
using System.Text;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using System.Data.OleDb;
using System.Data;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 发票数据访问的具体实现类.
    /// </summary>
    public class InvoiceService : IInvoiceService
    {
        #region IInvoiceService 成员

        /// <summary>
        /// 将发票信息保存到数据库.
        /// </summary>
        /// <param name="invoiceInfo">发票的具体信息对象</param>
        public void Insert(Invoice invoiceInfo)
        {
            try
            {
                // DrawTime is not bound as a parameter. string.Format writes it into the text as a
                // #...# date literal, so the values list names 24 columns but has only 23 '?'
                // placeholders: eight before the literal and fifteen after it.
                string sqlString = string.Format(@"insert into [Invoices]([InvoiceId],[InvoiceBookId],[InvoiceNo],[MachinePrintCode],[MachinePrintNo],
                            [MachineNo],[TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],[State],[IsRed],
                            [IsExport],[IsUpload],[IsHandInvoice],[InvoiceMode],[Remark],[TaxpayerName],[TaxpayerNo],[TaxpayerAddr],
                            [TaxpayerTel],[TaxpayerId]) values(?,?,?,?,?,?,?,?,#{0}#,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)", invoiceInfo.DrawTime);

                // OLE DB binds '?' by position, not by the name given here, so this array holds
                // exactly the 23 placeholder values in column order with DrawTime left out. Adding
                // or removing a column means changing both the SQL and this array at the same
                // index. InvoiceBookInfo must be set because its BookId fills the second slot.
                // Drawer is the only value turned from null or empty into an empty string, and the
                // two enums are stored as their int values.
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceInfo.InvoiceId),//发票ID
                    new OleDbParameter("?",invoiceInfo.InvoiceBookInfo.BookId),//所属发票本ID
                    new OleDbParameter("?",invoiceInfo.InvoiceNo),//发票号
                    new OleDbParameter("?",invoiceInfo.MachinePrintCode),//机打代码
                    new OleDbParameter("?",invoiceInfo.MachinePrintNo),//机打号码
                    new OleDbParameter("?",invoiceInfo.MachineNo),//机器编号
                    new OleDbParameter("?",invoiceInfo.TaxControlCode),//税控码
                    new OleDbParameter("?",invoiceInfo.IndustryName),//行业名称
                    new OleDbParameter("?",string.IsNullOrEmpty(invoiceInfo.Drawer)?"":invoiceInfo.Drawer),//开票人
                    new OleDbParameter("?",invoiceInfo.TotalMoney),//总金额
                    new OleDbParameter("?",invoiceInfo.BankName),//开户银行名称及帐号
                    new OleDbParameter("?",(int)invoiceInfo.InvoiceState),//发票状态
                    new OleDbParameter("?",invoiceInfo.IsRed),//是否红票
                    new OleDbParameter("?",invoiceInfo.IsExport),//是否导出
                    new OleDbParameter("?",invoiceInfo.IsUpload),//是否上传
                    new OleDbParameter("?",invoiceInfo.IsHandInvoice),//是否手工录入
                    new OleDbParameter("?",(int)invoiceInfo.InvoiceMode),//发票处理方式
                    new OleDbParameter("?",invoiceInfo.Remark),//备注
                    //发票所属开票方信息
                    new OleDbParameter("?",invoiceInfo.TaxpayerName),//开票方名称
                    new OleDbParameter("?",invoiceInfo.TaxpayerNo),//开票方纳税人识别号
                    new OleDbParameter("?",invoiceInfo.TaxpayerAddr),//开票方地址
                    new OleDbParameter("?",invoiceInfo.TaxpayerTel),//开票方电话
                    new OleDbParameter("?",invoiceInfo.TaxpayerId)//开票方Id
                };
                // Nothing is read back from the insert, so the InvoiceId stored is the one already
                // on invoiceInfo.
                DbHelper.ExecuteNonQuery(sqlString, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 修改发票信息.
        /// </summary>
        /// <param name="invoiceInfo">发票的具体信息对象</param>
        public void Modify(Invoice invoiceInfo)
        {
            try
            {
                // Only the state and the export and upload flags are written. Every other column,
                // including money and taxpayer fields, keeps its inserted value, and an InvoiceId
                // with no row matches nothing.
                string sqlString = "update [Invoices] set [State] = ?,[IsExport] = ?,[IsUpload] = ? where [InvoiceId] = ?";
                // The order is the three new values first, then the InvoiceId for the where
                // clause.
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",(int)invoiceInfo.InvoiceState),//发票状态
                    new OleDbParameter("?",invoiceInfo.IsExport),//是否导出
                    new OleDbParameter("?",invoiceInfo.IsUpload),//是否上传
                    new OleDbParameter("?",invoiceInfo.InvoiceId)//发票ID
                };
                DbHelper.ExecuteNonQuery(sqlString, prams);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发票是否存在.
        /// </summary>
        /// <param name="invoiceInfo">发票的具体信息对象</param>
        /// <returns>如果存在返回True，否则返回False</returns>
        public bool Exists(Invoice invoiceInfo)
        {
            try
            {
                // An invoice counts as existing when its number and taxpayer match and its book
                // has the given category code and that book's type has the given type code. The
                // two joins are what make the type and category conditions reachable from an
                // invoice row, and the first join is parenthesised so the second can chain onto
                // it.
                string sqlString = @"select count(*) from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) 
                                inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where [TypeCode] = ? and 
                                [CatagoryCode] = ? and i.[InvoiceNo] = ? and i.[TaxpayerId] = ?";
                // All four values come from the nested book and type objects, so InvoiceBookInfo
                // and its InvoiceTypeInfo must both be set before calling.
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode),//发票类型编码
                    new OleDbParameter("?",invoiceInfo.InvoiceBookInfo.CatagoryCode),//发票本种类代码
                    new OleDbParameter("?",invoiceInfo.InvoiceNo),//发票号码
                    new OleDbParameter("?",invoiceInfo.TaxpayerId)//纳税人ID
                };
                object totalValue = DbHelper.ExecuteScale(sqlString, prams);
                // The result is true only when the scalar is not DBNull and converts to a count
                // above zero, so a count of 0 gives false.
                return totalValue != DBNull.Value && Convert.ToInt32(totalValue) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 发票是否存在.
        /// </summary>
        /// <param name="typeCode">发票类型编码</param>
        /// <param name="catagoryCode">发票种类的代码</param>
        /// <param name="invoiceNo">发票号码</param>
        /// <param name="taxpayerId">所属当前纳税人的ID</param>
        /// <returns>如果存在返回True，否则返回False</returns>
        public bool Exists(string typeCode, string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // This is the same query as the Invoice overload and takes the four keys as plain
                // strings; the two statements must stay identical.
                string sqlString = @"select count(*) from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) 
                                inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where [TypeCode] = ? and 
                                [CatagoryCode] = ? and i.[InvoiceNo] = ? and i.[TaxpayerId] = ?";
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",typeCode),//发票类型编码
                    new OleDbParameter("?",catagoryCode),//发票本种类代码
                    new OleDbParameter("?",invoiceNo),//发票号码
                    new OleDbParameter("?",taxpayerId)//纳税人ID
                };
                object totalValue = DbHelper.ExecuteScale(sqlString, prams);
                return totalValue != DBNull.Value && Convert.ToInt32(totalValue) > 0;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定纳税人的发票数目.
        /// </summary>
        /// <param name="taxpayerId">指定纳税人的ID</param>
        /// <returns>返回指定纳税人的发票数目</returns>
        public int SelectInvoiceCount(string taxpayerId)
        {
            try
            {
                string sqlString = "select count(*) from [Invoices] where [TaxpayerId] = ?";
                OleDbParameter prams = new OleDbParameter("?", taxpayerId);
                object totalValue = DbHelper.ExecuteScale(sqlString, prams);
                // DBNull maps to 0; otherwise the scalar count is converted to int.
                return totalValue == DBNull.Value ? 0 : Convert.ToInt32(totalValue);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 按照查询条件获取发票列表.
        /// </summary>
        /// <param name="invoiceSearchInfo">发票的具体信息对象</param>
        /// <returns>返回符合查询条件的发票列表</returns>
        public IList<Invoice> SelectInvoiceList(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                #region 发票查询

                StringBuilder sqlString = new StringBuilder(@"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],
                                [MachineNo],[TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],[CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],
                                [IsFinished],[CollarVotesTime],[TypeId],[TypeName],[TypeCode],[InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark from ([Invoices] i inner join [InvoiceBook] b 
                                on b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] 
                                where t.[TypeCode] = ? and ([DrawTime] between ? and ?) and i.[TaxpayerId] = ?");
                // A list is used because optional filters below add placeholders, and each Append
                // that adds a '?' is followed at once by its parameter so positions stay aligned.
                // The state filter adds literal conditions only: InvoiceState 1 keeps rows whose
                // State is 10, 2 keeps every other state, and any other value adds no condition.
                List<OleDbParameter> prams = new List<OleDbParameter>();
                prams.Add(new OleDbParameter("?", invoiceSearchInfo.InvoiceTypeCode));//发票类型编码
                prams.Add(new OleDbParameter("?", invoiceSearchInfo.StartTime));//开始时间
                prams.Add(new OleDbParameter("?", invoiceSearchInfo.EndTime));//结束时间
                prams.Add(new OleDbParameter("?", invoiceSearchInfo.TaxpayerId));//发票所属纳税人ID
                //通过发票号码查询
                if (!string.IsNullOrEmpty(invoiceSearchInfo.InvoiceNo))
                {
                    sqlString.Append(" and [InvoiceNo] like ?");
                    // The number is matched with like after DbHelper.AppendSignRight transforms
                    // the entered text; an empty or null number skips this filter entirely.
                    prams.Add(new OleDbParameter("?", DbHelper.AppendSignRight(invoiceSearchInfo.InvoiceNo)));
                }
                //通过开票人查询
                if (!string.IsNullOrEmpty(invoiceSearchInfo.Drawer))
                {
                    sqlString.Append(" and i.[Drawer] like ?");
                    // The drawer filter works the same way as the number filter, with the
                    // invoice's own Drawer column qualified by i.
                    prams.Add(new OleDbParameter("?", DbHelper.AppendSignRight(invoiceSearchInfo.Drawer)));
                }
                //通过发票状态查询
                if (invoiceSearchInfo.InvoiceState == 1)
                {
                    //正常未作废的发票
                    sqlString.Append(" and i.[State] = 10");
                }
                else if (invoiceSearchInfo.InvoiceState == 2)
                {
                    //不等于正常的发票状态就是作废的发票
                    sqlString.Append(" and i.[State] <> 10");
                }
                //通过发票导出状态查询
                if (invoiceSearchInfo.ExportState != 0)
                {
                    // An export state of 0 leaves the column unfiltered. A value of 1 binds true,
                    // and any other nonzero value binds false; for example, 2 lists only invoices
                    // not yet exported.
                    sqlString.Append(" and i.[IsExport] = ?");
                    prams.Add(new OleDbParameter("?", invoiceSearchInfo.ExportState == 1));
                }
                //通过发票是否上传查询
                if (invoiceSearchInfo.UploadState != 0)
                {
                    sqlString.Append(" and i.[IsUpload] = ?");
                    // The upload state follows the same rule as the export state: 0 adds no
                    // filter, 1 binds true, and other nonzero values bind false.
                    prams.Add(new OleDbParameter("?", invoiceSearchInfo.UploadState == 1));
                }
                //通过是否红票查询
                if (invoiceSearchInfo.OnlyRedInvoice)
                {
                    // The red-only filter is a literal condition with no parameter, so prams is
                    // not touched. When OnlyRedInvoice is false, red and non-red invoices are both
                    // returned.
                    sqlString.Append(" and i.[IsRed] = true");
                }
                // The ordering is appended last so every filter lands in the where clause before
                // it; newest DrawTime comes first, and ties are ordered by descending number.
                sqlString.Append(" order by [DrawTime] desc,[InvoiceNo] desc");

                #endregion

                // The list is turned into an array in insertion order, which matches the '?' order
                // built into the text.
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sqlString.ToString(), prams.ToArray()));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定的发票详细信息.
        /// </summary>
        /// <param name="catagoryCode">发票类型代码</param>
        /// <param name="invoiceNo">发票号码</param>
        /// <param name="taxpayerId">纳税人ID</param>
        /// <returns>返回发票的具体信息对象</returns>
        public Invoice SelectInvoice(string catagoryCode, string invoiceNo, string taxpayerId)
        {
            try
            {
                // This looks up one invoice by category code, number and taxpayer; unlike Exists,
                // it does not filter by type code. The select list and aliases match the list
                // queries so the reader mapper can use the same column names.
                string sqlString = @"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],[CatagoryCode],
                                [StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark from ([Invoices] i inner join [InvoiceBook] b on 
                                b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] 
                                where [CatagoryCode] = ? and i.[InvoiceNo] = ? and i.[TaxpayerId] = ?";

                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",catagoryCode),//发票类型代码
                    new OleDbParameter("?",invoiceNo),//发票号码
                    new OleDbParameter("?",taxpayerId)//纳税人ID
                };

                // GetInvoiceFromDataReader reads only the first row, returns null when none
                // matches, and closes the reader itself.
                return GetInvoiceFromDataReader(DbHelper.ExecuteDataReader(sqlString, prams));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定当前纳税人下的所有发票.
        /// </summary>
        /// <param name="taxpayerId">当前纳税人ID</param>
        /// <returns>返回指定当前纳税人下的所有发票列表</returns>
        public IList<Invoice> SelectInvoiceList(string taxpayerId)
        {
            try
            {
                // This uses the same columns as the search query but filters only by taxpayer and
                // has no order by, so rows come back in whatever order the database returns.
                string sqlString = @"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                i.[TaxpayerName] as ITaxpayerName,i.[TaxpayerNo] as ITaxpayerNo,i.[TaxpayerAddr] as ITaxpayerAddr,
                                i.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],[CatagoryCode],
                                [StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],[TypeName],[TypeCode],
                                [InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark 
                                from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join 
                                [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where i.[TaxpayerId] = ?";

                OleDbParameter prams = new OleDbParameter("?", taxpayerId);
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sqlString, prams));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定年份中按月统计的开票总金额.
        /// </summary>
        /// <param name="invoiceSearchInfo">发票的具体信息对象</param>
        /// <returns>返回指定年份中按月统计的开票总金额</returns>
        public Dictionary<string, double> SelectMonthInvoiceMoneyOfYear(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                Dictionary<string, double> monthMoney = new Dictionary<string, double>();

                // The query sums TotalMoney per calendar month for one type and taxpayer, counting
                // only invoices in the Normal state within the DrawTime range. Format with
                // 'yyyy-MM' turns each DrawTime into year-month text, which serves as both the
                // group key and the dictionary key.
                string sqlString = @"select Format([DrawTime],'yyyy-MM'),sum([TotalMoney]) from (([Invoices] i inner join [InvoiceBook] b 
                                on b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId]) 
                                where t.[TypeCode] = ? and i.[TaxpayerId] = ? and i.[State] = ? and ([DrawTime] between ? and ?) 
                                 group by Format([DrawTime],'yyyy-MM')";
                // The order must match the where clause: type code, taxpayer, state, then range
                // start and end. The state binds the int value of InvoiceStateMode.Normal.
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceSearchInfo.InvoiceTypeCode),//发票类型编码
                    new OleDbParameter("?",invoiceSearchInfo.TaxpayerId),//发票所属纳税人ID
                    new OleDbParameter("?",(int)InvoiceStateMode.Normal),//发票状态
                    new OleDbParameter("?",invoiceSearchInfo.StartTime),//开始时间
                    new OleDbParameter("?",invoiceSearchInfo.EndTime)//结束时间
                };
                DataTable dt = DbHelper.ExecuteDataTable(sqlString, prams);
                foreach (DataRow row in dt.Rows)
                {
                    // Each group appears once, so Add never meets a duplicate key. Months without
                    // a normal invoice get no entry rather than a zero. For example, two normal
                    // invoices of 100.5 and 49.5 in one month give that month 150.
                    monthMoney.Add(row[0].ToString(), Convert.ToDouble(row[1]));
                }
                return monthMoney;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取指定月份中按照每日统计的开票总金额.
        /// </summary>
        /// <param name="invoiceSearchInfo">发票的具体信息对象，开始和结束时间相同</param>
        /// <returns>返回指定月份中按照每日统计的开票总金额以及总张数</returns>
        public Dictionary<string, double[]> SelectDayInvoiceMoneyOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                Dictionary<string, double[]> dayMoneyAndCount = new Dictionary<string, double[]>();

                // This is the same filter as the monthly query, but it groups by 'yyyy-MM-dd' day
                // text and also counts the invoices in each day.
                string sqlString = @"select Format([DrawTime],'yyyy-MM-dd'),sum([TotalMoney]),count(*) from (([Invoices] i inner join 
                            [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] t on t.[TypeId] = 
                            b.[InvoiceTypeId]) where t.[TypeCode] = ? and i.[TaxpayerId] = ? and i.[State] = ? and 
                            ([DrawTime] between ? and ?) group by Format([DrawTime],'yyyy-MM-dd')";
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceSearchInfo.InvoiceTypeCode),//发票类型编码
                    new OleDbParameter("?",invoiceSearchInfo.TaxpayerId),//发票所属纳税人ID
                    new OleDbParameter("?",(int)InvoiceStateMode.Normal),//发票状态
                    new OleDbParameter("?",invoiceSearchInfo.StartTime),//开始时间
                    new OleDbParameter("?",invoiceSearchInfo.EndTime)//结束时间
                };
                DataTable dt = DbHelper.ExecuteDataTable(sqlString, prams);
                foreach (DataRow row in dt.Rows)
                {
                    // Slot 0 holds the day's money sum and slot 1 holds the invoice count as a
                    // double. For example, three invoices of 10, 20 and 30 on one day give {60,
                    // 3}.
                    double[] money = new double[2];
                    money[0] = Convert.ToDouble(row[1]);
                    money[1] = Convert.ToDouble(row[2]);
                    dayMoneyAndCount.Add(row[0].ToString(), money);
                }
                return dayMoneyAndCount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 获取指定年份中的所有自然月的正常、作废、红票的数量.
        /// </summary>
        /// <param name="invoiceSearchInfo">发票的具体信息对象，此处只需要的用到了当前年份的起始日期和结束日期</param>
        /// <returns>返回指定年份中的所有自然月的正常、作废、红票的数量</returns>
        public Dictionary<string, int[]> SelectInvoiceCountOfMonth(InvoiceSearch invoiceSearchInfo)
        {
            try
            {
                Dictionary<string, int[]> monthAllInvoiceCount = new Dictionary<string, int[]>();

                //查询月份、发票状态、是否红票三个字段，可能会导致很多种情况
                string sqlString = @"select Format([DrawTime],'yyyy-MM') as InvoiceMonth,i.[State] as InvoiceState,[IsRed],count(i.[State]) 
                                as InvoiceCount from ([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner 
                                join [InvoiceType] t on t.[TypeId] = b.[InvoiceTypeId] where t.[TypeCode] = ? and i.[TaxpayerId] = ? 
                                and ([DrawTime] between ? and ?) group by Format([DrawTime],'yyyy-MM'),i.[State],[IsRed]";
                // There is no state parameter here, unlike the money queries, so invoices in every
                // state are counted.
                OleDbParameter[] prams = new OleDbParameter[]
                {
                    new OleDbParameter("?",invoiceSearchInfo.InvoiceTypeCode),//发票类型编码
                    new OleDbParameter("?",invoiceSearchInfo.TaxpayerId),//发票所属纳税人ID
                    new OleDbParameter("?",invoiceSearchInfo.StartTime),//开始时间
                    new OleDbParameter("?",invoiceSearchInfo.EndTime)//结束时间
                };

                DataTable dt = DbHelper.ExecuteDataTable(sqlString, prams);
                // arrayCount is fetched again from the dictionary for every row, so a month's
                // counters keep adding across all the rows that month produces.
                int[] arrayCount = null;
                foreach (DataRow row in dt.Rows)
                {
                    // The query groups by month, state and IsRed, so one month can yield several
                    // rows; they are folded into one three-slot array per month, created on the
                    // month's first row.
                    string key = row["InvoiceMonth"].ToString();
                    if (!monthAllInvoiceCount.ContainsKey(key))
                    {
                        //正常数量、作废数量、红票数量
                        arrayCount = new int[3];
                        monthAllInvoiceCount.Add(key, arrayCount);
                    }
                    arrayCount = monthAllInvoiceCount[key];

                    // The state text is parsed into InvoiceStateMode. Normal counts go to slot 0
                    // and every other state to slot 1, so slot 0 plus slot 1 equals the month's
                    // total.
                    if ((InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), row["InvoiceState"].ToString()) == InvoiceStateMode.Normal)
                    {
                        //统计正常数量发票
                        arrayCount[0] += Convert.ToInt32(row["InvoiceCount"]);
                    }
                    else
                    {
                        //统计作废数量发票
                        arrayCount[1] += Convert.ToInt32(row["InvoiceCount"]);
                    }

                    // Red rows are added to slot 2 on top of their state slot, so each red invoice
                    // is counted twice. For example, rows (Normal, not red, 5), (Normal, red, 2)
                    // and (other state, not red, 1) for one month give {7, 1, 2}.
                    if (Convert.ToBoolean(row["IsRed"]))
                    {
                        //统计红票数量发票
                        arrayCount[2] += Convert.ToInt32(row["InvoiceCount"]);
                    }
                }

                return monthAllInvoiceCount;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有的发票.
        /// </summary>
        /// <returns>返回所有的发票列表</returns>
        public IList<Invoice> SelectAllInvoices()
        {
            try
            {
                // Unlike the other list queries, this one joins Taxpayer and takes the name,
                // registry number, address and telephone from that table. These are aliased to the
                // ITaxpayer names so the same mapper fills them. The inner join leaves out
                // invoices whose TaxpayerId has no Taxpayer row, and with no where clause every
                // taxpayer's invoices are returned.
                string sqlString = @"select [InvoiceId],[InvoiceNo],[InvoiceWithNo],[MachinePrintCode],[MachinePrintNo],[MachineNo],
                                [TaxControlCode],[IndustryName],[DrawTime],[Drawer],[TotalMoney],[BankName],i.[State] as IState,
                                [IsRed],[IsExport],[IsUpload],i.[IsHandInvoice] as IIsHandInvoice,[InvoiceMode],i.[Remark] as IRemark,
                                y.[TaxpayerName] as ITaxpayerName,y.[RegistryNo] as ITaxpayerNo,y.[Address] as ITaxpayerAddr,
                                y.[TaxpayerTel] as ITaxpayerTel,i.[TaxpayerId] as ITaxpayerId,[BookId],[BookName],[InvoiceTypeId],
                                [CatagoryCode],[StartNo],[EndNo],[NextNo],[IsDefault],[IsFinished],[CollarVotesTime],[TypeId],
                                [TypeName],[TypeCode],[InSystemCode],[MaxItem],[IsExportService],t.[Remark] as TRemark from 
                                (([Invoices] i inner join [InvoiceBook] b on b.[BookId] = i.[InvoiceBookId]) inner join [InvoiceType] 
                                t on t.[TypeId] = b.[InvoiceTypeId]) inner join [Taxpayer] y on y.TaxpayerId = i.TaxpayerId";
                // null is passed for the parameters because the statement has no placeholders.
                return GetInvoiceListFromDataTable(DbHelper.ExecuteDataTable(sqlString, null));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        /// <summary>
        /// 从OleDbDataReader对象中获取一个发票对象.
        /// </summary>
        /// <param name="reader">数据读取器</param>
        /// <returns>返回发票对象</returns>
        private Invoice GetInvoiceFromDataReader(OleDbDataReader reader)
        {
            try
            {
                Invoice invoiceInfo = null;
                // Only one Read is done, so extra matching rows are ignored and an empty result
                // gives null.
                if (reader.Read())
                {
                    invoiceInfo = new Invoice();
                    invoiceInfo.InvoiceId = reader["InvoiceId"].ToString();//发票ID
                    invoiceInfo.InvoiceNo = reader["InvoiceNo"].ToString();//发票号码
                    invoiceInfo.InvoiceWithNo = reader["InvoiceWithNo"].ToString();//联数号
                    invoiceInfo.MachinePrintCode = reader["MachinePrintCode"].ToString();//机打代码
                    invoiceInfo.MachinePrintNo = reader["MachinePrintNo"].ToString();//机打号码
                    invoiceInfo.MachineNo = reader["MachineNo"].ToString();//机器编号
                    invoiceInfo.TaxControlCode = reader["TaxControlCode"].ToString();//税控码
                    invoiceInfo.IndustryName = reader["IndustryName"].ToString();//行业名称
                    // Convert throws on DBNull, so DrawTime, TotalMoney, the flags and the book
                    // numbers must be filled; the ToString columns turn DBNull into an empty
                    // string.
                    invoiceInfo.DrawTime = Convert.ToDateTime(reader["DrawTime"]);//开票时间
                    invoiceInfo.Drawer = reader["Drawer"].ToString();//开票人
                    invoiceInfo.TotalMoney = Convert.ToDouble(reader["TotalMoney"]);//总金额
                    invoiceInfo.BankName = reader["BankName"].ToString();//开户银行名称及帐号
                    // Enum.Parse accepts the stored number as text, so any integer in State yields
                    // an InvoiceStateMode value, even one that names no member.
                    invoiceInfo.InvoiceState = (InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), reader["IState"].ToString());//发票状态
                    invoiceInfo.IsRed = Convert.ToBoolean(reader["IsRed"]);//是否红票
                    invoiceInfo.IsExport = Convert.ToBoolean(reader["IsExport"]);//是否导出
                    invoiceInfo.IsUpload = Convert.ToBoolean(reader["IsUpload"]);//是否上传
                    invoiceInfo.IsHandInvoice = Convert.ToBoolean(reader["IIsHandInvoice"]);//是否手工录入
                    invoiceInfo.InvoiceMode = (InvoiceMode)Enum.Parse(typeof(InvoiceMode), reader["InvoiceMode"].ToString());//发票处理方式
                    invoiceInfo.Remark = reader["IRemark"].ToString();//备注
                    //发票所属开票方纳税人信息
                    invoiceInfo.TaxpayerName = reader["ITaxpayerName"].ToString();//开票方名称
                    invoiceInfo.TaxpayerNo = reader["ITaxpayerNo"].ToString();//开票方纳税人识别号
                    invoiceInfo.TaxpayerAddr = reader["ITaxpayerAddr"].ToString();//开票方地址
                    invoiceInfo.TaxpayerTel = reader["ITaxpayerTel"].ToString();//开票方电话
                    invoiceInfo.TaxpayerId = reader["ITaxpayerId"].ToString();//开票方Id
                    //发票所属发票本信息
                    invoiceInfo.InvoiceBookInfo = new InvoiceBook();
                    invoiceInfo.InvoiceBookInfo.BookId = reader["BookId"].ToString();//发票本ID
                    invoiceInfo.InvoiceBookInfo.BookName = reader["BookName"].ToString();//发票本名称
                    invoiceInfo.InvoiceBookInfo.CatagoryCode = reader["CatagoryCode"].ToString();//发票种类代码
                    invoiceInfo.InvoiceBookInfo.StartNo = Convert.ToInt32(reader["StartNo"]);//起始号码
                    invoiceInfo.InvoiceBookInfo.EndNo = Convert.ToInt32(reader["EndNo"]);//终止号码
                    invoiceInfo.InvoiceBookInfo.NextNo = Convert.ToInt32(reader["NextNo"]);//下一个可使用的发票号码
                    invoiceInfo.InvoiceBookInfo.IsDefault = Convert.ToBoolean(reader["IsDefault"]);//是否当前纳税人默认发票本发票种类
                    invoiceInfo.InvoiceBookInfo.IsFinished = Convert.ToBoolean(reader["IsFinished"]);//状态（true:已用完，不能再开票  false:未用完，可以继续开票）
                    invoiceInfo.InvoiceBookInfo.CollarVotesTime = Convert.ToDateTime(reader["CollarVotesTime"]);//领票时间
                    //发票本所属发票种类信息
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeId = reader["TypeId"].ToString();//发票类型ID
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName = reader["TypeName"].ToString();//发票类型名称
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode = reader["TypeCode"].ToString();//发票类型编码
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode = reader["InSystemCode"].ToString();//SA代码
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(reader["MaxItem"]);//可录入项目最大数量
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(reader["IsExportService"]);//是否开具货物运输业务发票
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.Remark = reader["TRemark"].ToString();//备注
                }
                return invoiceInfo;
            }
            catch (Exception ex)
            {
                throw ex;
            }
            finally
            {
                // The finally block runs whether mapping succeeds or throws, closing the reader
                // first and then calling DbHelper.CloseConnection.
                reader.Close();
                DbHelper.CloseConnection();
            }
        }

        /// <summary>
        /// 从DataTable对象中获取一个发票列表.
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>返回发票列表</returns>
        private IList<Invoice> GetInvoiceListFromDataTable(DataTable dt)
        {
            try
            {
                // The method returns an empty list rather than null when the table has no rows.
                IList<Invoice> invoices = new List<Invoice>();

                foreach (DataRow row in dt.Rows)
                {
                    // The mapping repeats GetInvoiceFromDataReader column for column, with a row
                    // index instead of a reader index. A change to a column or alias must be made
                    // in both mappers and in every select list.
                    Invoice invoiceInfo = new Invoice();
                    invoiceInfo.InvoiceId = row["InvoiceId"].ToString();//发票ID
                    invoiceInfo.InvoiceNo = row["InvoiceNo"].ToString();//发票号码
                    invoiceInfo.InvoiceWithNo = row["InvoiceWithNo"].ToString();//联数号
                    invoiceInfo.MachinePrintCode = row["MachinePrintCode"].ToString();//机打代码
                    invoiceInfo.MachinePrintNo = row["MachinePrintNo"].ToString();//机打号码
                    invoiceInfo.MachineNo = row["MachineNo"].ToString();//机器编号
                    invoiceInfo.TaxControlCode = row["TaxControlCode"].ToString();//税控码
                    invoiceInfo.IndustryName = row["IndustryName"].ToString();//行业名称
                    invoiceInfo.DrawTime = Convert.ToDateTime(row["DrawTime"]);//开票时间
                    invoiceInfo.Drawer = row["Drawer"].ToString();//开票人
                    invoiceInfo.TotalMoney = Convert.ToDouble(row["TotalMoney"]);//总金额
                    invoiceInfo.BankName = row["BankName"].ToString();//开户银行名称及帐号
                    // InvoiceState and InvoiceMode are parsed from their stored integer text,
                    // matching how Insert writes them as ints.
                    invoiceInfo.InvoiceState = (InvoiceStateMode)Enum.Parse(typeof(InvoiceStateMode), row["IState"].ToString());//发票状态
                    invoiceInfo.IsRed = Convert.ToBoolean(row["IsRed"]);//是否红票
                    invoiceInfo.IsExport = Convert.ToBoolean(row["IsExport"]);//是否导出
                    invoiceInfo.IsUpload = Convert.ToBoolean(row["IsUpload"]);//是否上传
                    invoiceInfo.IsHandInvoice = Convert.ToBoolean(row["IIsHandInvoice"]);//是否手工录入
                    invoiceInfo.InvoiceMode = (InvoiceMode)Enum.Parse(typeof(InvoiceMode), row["InvoiceMode"].ToString());//发票处理方式
                    invoiceInfo.Remark = row["IRemark"].ToString();//备注
                    //发票所属开票方纳税人信息
                    invoiceInfo.TaxpayerName = row["ITaxpayerName"].ToString();//开票方名称
                    invoiceInfo.TaxpayerNo = row["ITaxpayerNo"].ToString();//开票方纳税人识别号
                    invoiceInfo.TaxpayerAddr = row["ITaxpayerAddr"].ToString();//开票方地址
                    invoiceInfo.TaxpayerTel = row["ITaxpayerTel"].ToString();//开票方电话
                    invoiceInfo.TaxpayerId = row["ITaxpayerId"].ToString();//开票方Id
                    //发票所属发票本信息
                    invoiceInfo.InvoiceBookInfo = new InvoiceBook();
                    invoiceInfo.InvoiceBookInfo.BookId = row["BookId"].ToString();//发票本ID
                    invoiceInfo.InvoiceBookInfo.BookName = row["BookName"].ToString();//发票本名称
                    invoiceInfo.InvoiceBookInfo.CatagoryCode = row["CatagoryCode"].ToString();//发票种类代码
                    invoiceInfo.InvoiceBookInfo.StartNo = Convert.ToInt32(row["StartNo"]);//起始号码
                    invoiceInfo.InvoiceBookInfo.EndNo = Convert.ToInt32(row["EndNo"]);//终止号码
                    invoiceInfo.InvoiceBookInfo.NextNo = Convert.ToInt32(row["NextNo"]);//下一个可使用的发票号码
                    invoiceInfo.InvoiceBookInfo.IsDefault = Convert.ToBoolean(row["IsDefault"]);//是否当前纳税人默认发票本发票种类
                    invoiceInfo.InvoiceBookInfo.IsFinished = Convert.ToBoolean(row["IsFinished"]);//状态（true:已用完，不能再开票  false:未用完，可以继续开票）
                    invoiceInfo.InvoiceBookInfo.CollarVotesTime = Convert.ToDateTime(row["CollarVotesTime"]);//领票时间
                    //发票本所属发票种类信息
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo = new InvoiceType();
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeId = row["TypeId"].ToString();//发票类型ID
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName = row["TypeName"].ToString();//发票类型名称
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode = row["TypeCode"].ToString();//发票类型编码
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode = row["InSystemCode"].ToString();//SA代码
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.MaxItem = Convert.ToInt32(row["MaxItem"]);//可录入项目最大数量
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.IsExportService = Convert.ToBoolean(row["IsExportService"]);//是否开具货物运输业务发票
                    invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.Remark = row["TRemark"].ToString();//备注
                    // Rows are added in table order, so the search query's order by carries
                    // through to the returned list.
                    invoices.Add(invoiceInfo);
                }

                return invoices;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion
    }
}
