/*
 * Stores, deletes, counts and lists taxpayer messages in the Access table [Messages] through
 * OleDb. Writes go through DbHelper.ExecuteNonQuery and single values through ExecuteScale. Lists
 * go through ExecuteDataTable and then GetMessageListFromDataTable, which both list queries share.
 * Every query except the two deletes is scoped by TaxpayerId, while the deletes match only the
 * row's [Id]. Exists and SelectLastMessageId work on [MessageId], which is a separate column from
 * the [Id] used for deleting.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;
using System.Data.OleDb;
using System.Data;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 消息服务接口Access的实现
    /// </summary>
    public class MessageService : IMessageService
    {
        #region IMessageService 成员

        /// <summary>
        /// 数据库中增加消息
        /// </summary>
        /// <param name="messageInfo">消息模型</param>
        public void Insert(Message messageInfo)
        {
            try
            {
                string sqlText = @"insert into [Messages]([Id],[MessageId],[Title],[Caption],[Content],[Url],[PublishDate],[Dendline],[Remark],[TaxpayerId]
                                ) values(?,?,?,?,?,?,?,?,?,?)";
                // The ten parameters must stay in the same order as the column list above, because
                // OleDb fills "?" placeholders by position. The two dates are given OleDbType.Date
                // explicitly instead of letting the type follow from the value.
                OleDbParameter[] oleDbParameters = {
                    new OleDbParameter("?",messageInfo.Id),
                    new OleDbParameter("?",messageInfo.MessageId),
                    new OleDbParameter("?",messageInfo.Title),
                    new OleDbParameter("?",messageInfo.Caption),
                    new OleDbParameter("?",messageInfo.Content),
                    new OleDbParameter("?",messageInfo.Url),
                    new OleDbParameter("?",OleDbType.Date){ Value = messageInfo.PublishDate },
                    new OleDbParameter("?",OleDbType.Date){ Value = messageInfo.Dendline },
                    new OleDbParameter("?",messageInfo.Remark),
                    new OleDbParameter("?",messageInfo.TaxpayerId)};
                DbHelper.ExecuteNonQuery(sqlText, oleDbParameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据库中删除一条消息
        /// </summary>
        /// <param name="messageInfo">消息模型</param>
        public void Delete(Message messageInfo)
        {
            try
            {
                string sqlText = "delete from [Messages] where [Id] = ?";
                // Only messageInfo.Id decides which row is removed; the other fields of the model
                // play no part.
                OleDbParameter oleDbParameter = new OleDbParameter("?", messageInfo.Id);
                DbHelper.ExecuteNonQuery(sqlText, oleDbParameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 数据库中删除一条消息
        /// </summary>
        /// <param name="id">消息编号</param>
        public void Delete(string id)
        {
            try
            {
                // Runs the same statement as Delete(Message), with the Id passed directly.
                string sqlText = "delete from [Messages] where Id = ?";
                OleDbParameter oleDbParameter = new OleDbParameter("?", id);
                DbHelper.ExecuteNonQuery(sqlText, oleDbParameter);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断消息是否存在
        /// </summary>
        /// <param name="messageInfo">消息模型</param>
        /// <returns>判断结果</returns>
        public bool Exists(Message messageInfo)
        {
            try
            {
                // MessageId and TaxpayerId together identify a message for this check, so the same
                // MessageId under another taxpayer does not count.
                string sqlText = "select count(*) from [Messages] where [MessageId] = ? and [TaxpayerId] = ?";
                OleDbParameter[] oleDbParameters = {
                    new OleDbParameter("?",messageInfo.MessageId),
                    new OleDbParameter("?",messageInfo.TaxpayerId)};
                object obj = DbHelper.ExecuteScale(sqlText, oleDbParameters);
                // count(*) comes back as a number, and Convert.ToBoolean turns any nonzero count
                // into true: 0 gives false, while 1 or 3 give true.
                return (obj != DBNull.Value && Convert.ToBoolean(obj));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取一个指定纳税人信息编号的纳税人的消息数量
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>消息数量</returns>
        public int SelectMessageCount(string taxpayerId)
        {
            try
            {
                string sqlText = "select count(*) from [Messages] where [TaxpayerId] = ?";
                OleDbParameter oleDbParameter = new OleDbParameter("?", taxpayerId);
                object obj = DbHelper.ExecuteScale(sqlText, oleDbParameter);
                // A count query returns a row even when nothing matches, so 0 normally comes from
                // the count itself. The DBNull branch also maps a null result to 0.
                return (obj == DBNull.Value) ? 0 : Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取一个指定纳税人信息编号的纳税人的最后一条消息的编号
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>消息编号</returns>
        public int SelectLastMessageId(string taxpayerId)
        {
            try
            {
                // Descending order with top 1 picks the highest MessageId for the taxpayer; for
                // example, ids 3, 7 and 5 give 7.
                string sqlText = "select top 1 [MessageId] from [Messages] where [TaxpayerId] = ? order by [MessageId] desc";
                OleDbParameter oleDbParameter = new OleDbParameter("?", taxpayerId);
                object obj = DbHelper.ExecuteScale(sqlText, oleDbParameter);
                // With no messages the query returns no row, so both null and DBNull are checked,
                // and either one maps to 0.
                return (obj == null || obj == DBNull.Value) ? 0 : Convert.ToInt32(obj);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取某个纳税人所有消息
        /// </summary>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>消息列表</returns>
        public IList<Message> SelectMessageList(string taxpayerId)
        {
            try
            {
                // No ORDER BY here, so rows come back in whatever order the database returns them.
                string sqlText = "select * from [Messages] where [TaxpayerId] = ?";
                OleDbParameter oleDbParameter = new OleDbParameter("?", taxpayerId);
                return GetMessageListFromDataTable(DbHelper.ExecuteDataTable(sqlText, oleDbParameter));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询消息列表
        /// </summary>
        /// <param name="startTime">起始时间</param>
        /// <param name="endTime">截止时间</param>
        /// <param name="content">消息内容</param>
        /// <param name="taxpayerId">纳税人编号</param>
        /// <returns>消息列表</returns>
        public IList<Message> SelectMessageList(DateTime startTime, DateTime endTime
            , string content, string taxpayerId)
        {
            try
            {
                // BETWEEN includes both ends, so messages published exactly at startTime or
                // endTime are kept. The text filter matches either Caption or Content.
                string sqlText = @"select * from [Messages] where ([PublishDate] between ? and ?) and ([Caption] like ? or [Content] like ?) 
                                and [TaxpayerId] = ? order by [PublishDate] desc";
                // The order must follow the placeholders: start, end, Caption pattern, Content
                // pattern, taxpayer. The pattern from DbHelper.AppendSign is bound twice because
                // each "?" needs its own parameter.
                OleDbParameter[] oleDbParameters = new OleDbParameter[] {
                    new OleDbParameter("?",startTime),
                    new OleDbParameter("?",endTime),
                    new OleDbParameter("?",DbHelper.AppendSign(content)),
                    new OleDbParameter("?",DbHelper.AppendSign(content)),
                    new OleDbParameter("?",taxpayerId)};
                return GetMessageListFromDataTable(DbHelper.ExecuteDataTable(sqlText, oleDbParameters));
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #endregion

        /// <summary>
        /// 通过数据表实例化消息模型列表
        /// </summary>
        /// <param name="dt">数据表</param>
        /// <returns>消息模型列表</returns>
        private IList<Message> GetMessageListFromDataTable(DataTable dt)
        {
            try
            {
                IList<Message> messageInfoList = new List<Message>();
                Message messageInfo;
                // Each DataRow becomes one Message; an empty table gives an empty list.
                foreach (DataRow dr in dt.Rows)
                {
                    messageInfo = new Message();
                    messageInfo.Id = dr["Id"].ToString();
                    // MessageId is converted to int and the three dates with Convert.ToDateTime,
                    // which throws on a DBNull cell. Text columns turn DBNull into an empty
                    // string.
                    messageInfo.MessageId = Convert.ToInt32(dr["MessageId"]);
                    messageInfo.Title = dr["Title"].ToString();
                    messageInfo.Caption = dr["Caption"].ToString();
                    messageInfo.Content = dr["Content"].ToString();
                    messageInfo.Url = dr["Url"].ToString();
                    messageInfo.PublishDate = Convert.ToDateTime(dr["PublishDate"]);
                    messageInfo.Dendline = Convert.ToDateTime(dr["Dendline"]);
                    // Insert does not write DownloadDate. A row whose DownloadDate is DBNull makes
                    // this conversion throw, and the whole list call fails.
                    messageInfo.DownloadDate = Convert.ToDateTime(dr["DownloadDate"]);
                    messageInfo.Remark = dr["Remark"].ToString();
                    messageInfo.TaxpayerId = dr["TaxpayerId"].ToString();
                    messageInfoList.Add(messageInfo);
                }
                return messageInfoList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
