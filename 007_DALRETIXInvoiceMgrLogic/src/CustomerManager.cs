/*
 * Customer logic layer in which every method hands its argument straight to one customer service
 * from the data factory and returns that service's result unchanged. No checks, caching or extra
 * steps happen here, so duplicate detection, filtering by taxpayer and state changes are all
 * decided by the service, and any exception it raises reaches the caller.
 */
using System;
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;

namespace DALRETIX.InvoiceMgr.Logic
{
    public class CustomerManager
    {
        /// <summary>
        /// The field initializer runs once per manager instance, so every call on the same instance
        /// shares this one service object.
        /// </summary>
        private ICustomerService service = OledbDataFactory.CreateCustomerService();

        public void Insert(Customer customerInfo)
        {
            try
            {
                // Insert does not call Exists first; a caller that must avoid duplicate customers
                // has to check with one of the Exists overloads before inserting.
                service.Insert(customerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Modify(Customer customerInfo)
        {
            try
            {
                service.Modify(customerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ModifyState(Customer customerInfo)
        {
            try
            {
                // ModifyState goes to its own service method rather than to Modify; which fields
                // it writes is decided there.
                service.ModifyState(customerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void Delete(Customer customerInfo)
        {
            try
            {
                service.Delete(customerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }       

        /// <summary>
        /// 该方法给新建客户时调用
        /// </summary>
        /// <param name="customerInfo"></param>
        /// <returns></returns>
        public bool Exists(Customer customerInfo)
        {
            try
            {
                // The whole Customer is passed, so which of its fields the duplicate check
                // compares depends on the service.
                return service.Exists(customerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 该方法给从已申报获取客户时调用
        /// </summary>
        /// <param name="customerName"></param>
        /// <param name="customerCode"></param>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public bool Exists(string customerName,string customerCode,string taxpayerId)
        {
            try
            {
                // This overload takes the three values separately, so a caller can check before
                // any Customer object exists.
                return service.Exists(customerName, customerCode, taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 查询已维护的购方客户总数
        /// </summary>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public int SelectCustomerCount(string taxpayerId)
        {
            try
            {
                return service.SelectCustomerCount(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public Customer SelectCustomerById(Customer customerInfo)
        {
            try
            {
                // The Customer argument serves as the lookup key; the result is whatever the
                // service returns for it, including when nothing matches.
                return service.SelectCustomerById(customerInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取购方客户信息
        /// </summary>
        /// <param name="taxpayerId"></param>
        /// <returns></returns>
        public IList<Customer> SelectCustomerList(string taxpayerId)
        {
            try
            {
                return service.SelectCustomerList(taxpayerId);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 获取所有购方客户信息
        /// </summary>
        /// <returns></returns>
        public IList<Customer> SelectAllCustomer()
        {
            try
            {
                // Unlike SelectCustomerList, no taxpayer id is passed, so this layer applies no
                // filter by taxpayer.
                return service.SelectAllCustomer();
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
