/*
 * Keeps the per-taxpayer list of reminder messages in SQLite through DbHelper, using named @
 * parameters. Insert adds rows, and either Delete overload removes them by their Id key. Exists,
 * SelectMessageCount and SelectLastMessageId run scalar queries scoped to a TaxpayerId. Both
 * SelectMessageList overloads load a DataTable and pass it to GetMessageListFromDataTable, which
 * builds one Message per row.
 */
using System;
using System.Data;
using System.Data.SQLite;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    /// <summary>
    /// 消息提醒服务
    /// </summary>
    public class MessageService : IMessageService
    {
        #region IMessageService 成员

        /// <summary>
        /// 插入消息提醒
        /// </summary>
        public void Insert(Message messageInfo)
        {
            try
            {
                // DownloadDate is not among the inserted columns, yet GetMessageListFromDataTable
                // converts it with no null check. Reading a row back therefore needs that column
                // to hold a date from some source other than this insert.
                string sqlString = @"insert into [Messages]([Id],[MessageId],[Title],[Caption],[Content],[Url],[PublishDate],[Dendline],
                            [Remark],[TaxpayerId]) values(@Id,@MessageId,@Title,@Caption,@Content,@Url,@PublishDate,@Dendline,@Remark,@TaxpayerId)";
                SQLiteParameter[] sqlParameters = {  new SQLiteParameter("@Id", messageInfo.Id),
                                                     new SQLiteParameter("@MessageId", messageInfo.MessageId),
                                                     new SQLiteParameter("@Title", messageInfo.Title),
                                                     new SQLiteParameter("@Caption", messageInfo.Caption),
                                                     new SQLiteParameter("@Content", messageInfo.Content),
                                                     new SQLiteParameter("@Url", messageInfo.Url),
                                                     new SQLiteParameter("@PublishDate", messageInfo.PublishDate),
                                                     new SQLiteParameter("@Dendline", messageInfo.Dendline),
                                                     new SQLiteParameter("@Remark", messageInfo.Remark),
                                                     new SQLiteParameter("@TaxpayerId", messageInfo.TaxpayerId)};
                // SQLite binds these parameters by name to the @ markers, so each name must match
                // the statement, while the array order does not matter.
                DbHelper.ExecuteNonQuery(sqlString, sqlParameters);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 删除消息提醒
        /// </summary>
        public void Delete(Message messageInfo)
        {
            try
            {
                // Deletes by the row key Id, not by MessageId; an Id with no row deletes nothing.
                string sqlString = @"delete from [Messages] where [Id] = @Id";
                SQLiteParameter sqlParameter = new SQLiteParameter("@Id", messageInfo.Id);
                DbHelper.ExecuteNonQuery(sqlString, sqlParameter);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 删除消息提醒
        /// </summary>
        public void Delete(string id)
        {
            try
            {
                // Runs the same statement as the Message overload, for callers that hold only the
                // Id.
                string sqlString = @"delete from [Messages] where [Id] = @Id";
                SQLiteParameter sqlParameter = new SQLiteParameter("@Id", id);
                DbHelper.ExecuteNonQuery(sqlString, sqlParameter);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 判断消息是否存在
        /// </summary>
        public bool Exists(Message messageInfo)
        {
            try
            {
                // A message is matched here by MessageId together with TaxpayerId, so the same
                // MessageId stored under another taxpayer does not count.
                string sqlString = @"select count(*) from [Messages] where [MessageId] = @MessageId and [TaxpayerId] = @TaxpayerId";
                SQLiteParameter[] sqlParameters = { new SQLiteParameter("@MessageId", messageInfo.MessageId),
                                                    new SQLiteParameter("@TaxpayerId", messageInfo.TaxpayerId)
                                                  };
                object objTmp = DbHelper.ExecuteScale(sqlString, sqlParameters);
                // The count is turned into a bool by Convert.ToBoolean: 0 gives false, and any
                // positive count, such as 3, gives true.
                return (objTmp != DBNull.Value && Convert.ToBoolean(objTmp));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 查询消息提示条数
        /// </summary>
        public int SelectMessageCount(string taxpayerId)
        {
            try
            {
                string sqlString = @"select count(*) from [Messages] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter sqlParameter = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object objTmp = DbHelper.ExecuteScale(sqlString, sqlParameter);
                // A DBNull result is reported as 0; otherwise the count is converted to int.
                return (objTmp == DBNull.Value) ? 0 : Convert.ToInt32(objTmp);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 查询最后的消息编号
        /// </summary>
        public int SelectLastMessageId(string taxpayerId)
        {
            try
            {
                // Sorting MessageId descending with limit 1 returns the largest id; for example,
                // stored ids 5, 12 and 9 give 12.
                string sqlString = @"select [MessageId] from [Messages] where [TaxpayerId] = @TaxpayerId order by [MessageId] desc limit 1";
                SQLiteParameter sqlParameter = new SQLiteParameter("@TaxpayerId", taxpayerId);
                object objTmp = DbHelper.ExecuteScale(sqlString, sqlParameter);
                // Both null and DBNull map to 0, so the method returns 0 instead of throwing when
                // the query yields no value.
                return (objTmp == null || objTmp == DBNull.Value) ? 0 : Convert.ToInt32(objTmp);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 查询消息提醒列表
        /// </summary>
        public IList<Message> SelectMessageList(string taxpayerId)
        {
            try
            {
                // There is no ORDER BY, so messages come back in whatever order SQLite returns
                // them.
                string sqlString = @"select * from [Messages] where [TaxpayerId] = @TaxpayerId";
                SQLiteParameter sqlParameter = new SQLiteParameter("@TaxpayerId", taxpayerId);
                return GetMessageListFromDataTable(DbHelper.ExecuteDataTable(sqlString, new SQLiteParameter[] { sqlParameter }));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 按照条件查询消息提醒列表
        /// </summary>
        public IList<Message> SelectMessageList(DateTime startTime, DateTime endTime, string content, string taxpayerId)
        {
            try
            {
                // BETWEEN includes both StartTime and EndTime. The date range and TaxpayerId must
                // both match, while the text only has to match Caption or Content. Results are
                // sorted newest first by PublishDate.
                string sqlString = @"select * from [Messages] where ([PublishDate] between @StartTime and @EndTime) and ([Caption] like 
                                @Caption or [Content] like @Content) and [TaxpayerId] = @TaxpayerId order by [PublishDate] desc";
                // The same content is run through DbHelper.AppendSign for both LIKE parameters, so
                // Caption and Content are tested against identical patterns.
                SQLiteParameter[] sqlParameters = { new SQLiteParameter("@StartTime", startTime),
                                                    new SQLiteParameter("@EndTime", endTime),
                                                    new SQLiteParameter("@Caption", DbHelper.AppendSign(content)),
                                                    new SQLiteParameter("@Content", DbHelper.AppendSign(content)),
                                                    new SQLiteParameter("@TaxpayerId", taxpayerId)};
                return GetMessageListFromDataTable(DbHelper.ExecuteDataTable(sqlString, sqlParameters));
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 填充消息提醒列表
        /// </summary>
        private IList<Message> GetMessageListFromDataTable(DataTable dt)
        {
            try
            {
                IList<Message> messageList = new List<Message>();
                // Each DataRow becomes one Message; an empty table gives an empty list.
                foreach (DataRow dr in dt.Rows)
                {
                    Message messageTmp = new Message();
                    // Text columns go through ToString, so NULL text becomes "". MessageId and the
                    // three date columns are converted directly and must not be NULL.
                    messageTmp.Id = dr["Id"].ToString();
                    messageTmp.MessageId = Convert.ToInt32(dr["MessageId"]);
                    messageTmp.Title = dr["Title"].ToString();
                    messageTmp.Caption = dr["Caption"].ToString();
                    messageTmp.Content = dr["Content"].ToString();
                    messageTmp.Url = dr["Url"].ToString();
                    messageTmp.PublishDate = Convert.ToDateTime(dr["PublishDate"]);
                    messageTmp.Dendline = Convert.ToDateTime(dr["Dendline"]);
                    messageTmp.DownloadDate = Convert.ToDateTime(dr["DownloadDate"]);
                    messageTmp.Remark = dr["Remark"].ToString();
                    messageTmp.TaxpayerId = dr["TaxpayerId"].ToString();
                    messageList.Add(messageTmp);
                }
                return messageList;
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        #endregion
    }
}
