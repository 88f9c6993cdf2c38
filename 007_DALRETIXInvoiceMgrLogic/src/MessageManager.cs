/*
 * Stores and reads messages through one IMessageService: insert, delete by object or by id,
 * existence test, count, last id and two list queries. Every method forwards its arguments
 * unchanged and returns what the service returns; each catch throws the caught exception again.
 * Queries are scoped by taxpayerId, and the longer list overload adds a time window and a content
 * filter.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Logic
{
    /// <summary>
    /// 消息
    /// </summary>
    public class MessageManager
    {
        private readonly IMessageService service = OledbDataFactory.CreateMessageService();

        /// <summary>
        /// 插入消息
        /// </summary>
        /// <param name="messageInfo"></param>
        public void Insert(Message messageInfo)
        {
            try
            {
                service.Insert(messageInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除消息
        /// </summary>
        /// <param name="messageInfo"></param>
        public void Delete(Message messageInfo)
        {
            try
            {
                service.Delete(messageInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 判断消息是否存在
        /// </summary>
        /// <param name="messageInfo"></param>
        /// <returns></returns>
        public bool Exists(Message messageInfo)
        {
            try
            {
                // The result comes straight from the service; an error is thrown rather than
                // reported as false.
                return service.Exists(messageInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 删除消息
        /// </summary>
        /// <param name="id"></param>
        public void Delete(string id)
        {
            try
            {
                // Deletes by id string instead of by Message object; both overloads reach the
                // service's Delete.
                service.Delete(id);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 消息数量
        /// </summary>
        /// <returns></returns>
        public int SelectMessageCount(string taxpayerId)
        {
            try
            {
                return service.SelectMessageCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询最近消息的编号
        /// </summary>
        /// <returns></returns>
        public int SelectLastMessageId(string taxpayerId)
        {
            try
            {
                // The id is returned as an int exactly as the service gives it; the value when the
                // taxpayer has no messages is decided by the service.
                return service.SelectLastMessageId(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询消息列表
        /// </summary>
        /// <returns></returns>
        public IList<Message> SelectMessageList(string taxpayerId)
        {
            try
            {
                return service.SelectMessageList(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询消息列表
        /// </summary>
        /// <returns></returns>
        public IList<Message> SelectMessageList(DateTime startTime, DateTime endTime, string content, string taxpayerId)
        {
            try
            {
                // startTime, endTime and content are forwarded without checking that the start
                // precedes the end or that content is non-empty.
                return service.SelectMessageList(startTime, endTime, content, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
