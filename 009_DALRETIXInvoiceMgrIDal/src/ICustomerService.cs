/*
 * Declares customer storage: insert, modify, a separate state update, delete, two existence
 * checks, a per-taxpayer count and list, a lookup by a Customer, and a list that takes no
 * taxpayer.
 */
using System.Collections.Generic;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.IDal
{
    /// <summary>
    /// 客户服务接口
    /// </summary>
    public interface ICustomerService
    {
        void Insert(Customer customerInfo);
        void Modify(Customer customerInfo);
        void ModifyState(Customer customerInfo);
        void Delete(Customer customerInfo);
        bool Exists(Customer customerInfo);
        /// <summary>
        /// This overload checks by name, code and taxpayer instead of taking a whole Customer.
        /// </summary>
        bool Exists(string customerName, string customerCode, string taxpayerId);
        int SelectCustomerCount(string taxpayerId);
        Customer SelectCustomerById(Customer customerInfo);
        IList<Customer> SelectCustomerList(string taxpayerId);
        IList<Customer> SelectAllCustomer();
    }
}
