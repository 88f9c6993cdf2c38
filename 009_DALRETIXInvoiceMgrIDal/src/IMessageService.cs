/*
 * Declares message storage: insert, delete by record or by id, an existence check, a count, the
 * last id, and per-taxpayer lists.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 消息服务接口
    /// </summary>
    public interface IMessageService
    {
        void Insert(Message messageInfo);
        void Delete(Message messageInfo);
        void Delete(string id);
        bool Exists(Message messageInfo);
        int SelectMessageCount(string taxpayerId);
        int SelectLastMessageId(string taxpayerId);
        IList<Message> SelectMessageList(string taxpayerId);
        /// <summary>
        /// UcMessageList passes the trimmed search text and an end time at the last second of the
        /// end day.
        /// </summary>
        IList<Message> SelectMessageList(DateTime startTime, DateTime endTime, string content, string taxpayerId);
    }
}
