/*
 * Forwards a basic data mode to the service the data factory supplies and returns the string it
 * gives back; any service exception reaches the caller.
 */
using System;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.DataFactory;

namespace DALRETIX.InvoiceMgr.Logic
{
    public class BasicDataNameManager
    {
        /// <summary>
        /// Each manager instance obtains its own service from the factory when it is constructed.
        /// </summary>
        private IBasicDataNameService service = OledbDataFactory.CreateBasicDataNameService();

        public string SelectBasicDataName(BasicDataMode dataMode)
        {
            try
            {
                return service.SelectBasicDataName(dataMode);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
