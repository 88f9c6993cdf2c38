/*
 * Stores and loads the passenger-transport detail row of an invoice with OLE DB through DbHelper.
 * Insert writes one PassengerInvoices row from a PassengerInvoice object. SelectPassengerInvoice
 * reads the row back for an Invoice; for a red invoice it follows RedInvoices to the blue invoice
 * it points at and returns that invoice's passenger details. The reader opened by the select is
 * closed together with DbHelper's connection in a finally block.
 */
using System;
using System.Data.OleDb;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.IDal;

namespace DALRETIX.InvoiceMgr.Data.Access
{
    /// <summary>
    /// 客运发票
    /// </summary>
    public class PassengerInvoiceService : IPassengerInvoiceService
    {

        #region IPassengerInvoiceService 成员

        /// <summary>
        /// 插入客运发票详细信息
        /// </summary>
        public void Insert(PassengerInvoice passengerInvoiceInfo)
        {
            try
            {
                // OLE DB binds "?" placeholders by position, not by name, so the parameter array
                // below must list values in exactly the order of this column list. Moving a column
                // in one place and not the other stores values in the wrong columns without any
                // error.
                string sqlString = @"insert into [PassengerInvoices]([Id],[InvoiceId],[DepartureStation],[DestinationStation],[GuidePrice],
                            [Price],[TicketType],[TravelTime],[DrivingTime],[SeatNo],[Wicket],[CarNo],[BarcodeMode],[FuelSurcharge],[ExecuPrice],[CarType]) values(?,?,?,?,?,?,?,?,?,?,?,?,?,?,?,?)";
                // The travel time parameter is built with an explicit OleDbType.Date instead of a
                // type inferred from the value. It sits eighth in the array to line up with
                // [TravelTime].
                OleDbParameter travelTimeParameter = new OleDbParameter("?", OleDbType.Date);
                travelTimeParameter.Value = passengerInvoiceInfo.TravelTime;
                // BarcodeMode is stored as its enum integer, and a null CarType is sent as
                // DBNull.Value so the column gets NULL; the other values are passed as they are.
                OleDbParameter[] sqlParameters = { new OleDbParameter("?", passengerInvoiceInfo.Id),
                                                   new OleDbParameter("?", passengerInvoiceInfo.InvoiceId),
                                                   new OleDbParameter("?", passengerInvoiceInfo.DepartureStation),
                                                   new OleDbParameter("?", passengerInvoiceInfo.DestinationStation),
                                                   new OleDbParameter("?", passengerInvoiceInfo.GuidePrice),
                                                   new OleDbParameter("?", passengerInvoiceInfo.Price),
                                                   new OleDbParameter("?", passengerInvoiceInfo.TicketType),
                                                   travelTimeParameter,
                                                   new OleDbParameter("?", passengerInvoiceInfo.DrivingTime),
                                                   new OleDbParameter("?", passengerInvoiceInfo.SeatNo),
                                                   new OleDbParameter("?", passengerInvoiceInfo.Wicket),
                                                   new OleDbParameter("?", passengerInvoiceInfo.CarNo),
                                                   new OleDbParameter("?", (int)passengerInvoiceInfo.BarcodeMode),
                                                   new OleDbParameter("?", passengerInvoiceInfo.FuelSurcharge),
                                                   new OleDbParameter("?", passengerInvoiceInfo.ExecuPrice),
                                                   new OleDbParameter("?", (object)passengerInvoiceInfo.CarType ?? DBNull.Value)};
                DbHelper.ExecuteNonQuery(sqlString, sqlParameters);
            }
            catch (Exception err)
            {
                throw err;
            }
        }

        /// <summary>
        /// 查询客运发票详细信息
        /// </summary>
        public PassengerInvoice SelectPassengerInvoice(Invoice invoiceInfo)
        {
            OleDbDataReader dataReader = null;
            try
            {
                string sqlString = string.Empty;
                // A red invoice has no passenger row of its own. The query joins Invoices to
                // RedInvoices on the red InvoiceId, then joins PassengerInvoices on BlueInvoiceId,
                // so the blue invoice's details come back while the parameter stays the red
                // InvoiceId.
                if (invoiceInfo.IsRed)
                {
                    sqlString = @"select p.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) inner join [PassengerInvoices] p on p.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = ?";
                }
                else
                {
                    sqlString = @"select * from [PassengerInvoices] where [InvoiceId] = ?";
                }

                OleDbParameter sqlParameters = new OleDbParameter("?", invoiceInfo.InvoiceId);
                dataReader = DbHelper.ExecuteDataReader(sqlString, sqlParameters);
                PassengerInvoice passengerInvoiceInfo = null;
                // Only the first row is used; when no row matches, null is returned.
                if (dataReader.Read())
                {
                    passengerInvoiceInfo = new PassengerInvoice();
                    // Clone is handed the new object before any column is copied, so every field
                    // assigned below ends up with the row value, not with what Clone set.
                    invoiceInfo.Clone(passengerInvoiceInfo);
                    passengerInvoiceInfo.Id = dataReader["ID"].ToString();
                    passengerInvoiceInfo.DepartureStation = dataReader["DepartureStation"].ToString();
                    passengerInvoiceInfo.DestinationStation = dataReader["DestinationStation"].ToString();
                    if (DBNull.Value != dataReader["GuidePrice"])
                    {
                        passengerInvoiceInfo.GuidePrice = Convert.ToDouble(dataReader["GuidePrice"]);
                    }
                    if (DBNull.Value != dataReader["FuelSurcharge"])
                    {
                        passengerInvoiceInfo.FuelSurcharge = Convert.ToDouble(dataReader["FuelSurcharge"]);
                    }
                    if (DBNull.Value != dataReader["ExecuPrice"])
                    {
                        passengerInvoiceInfo.ExecuPrice = Convert.ToDouble(dataReader["ExecuPrice"]);
                    }
                    if (DBNull.Value != dataReader["Price"])
                    {
                        passengerInvoiceInfo.Price = Convert.ToDouble(dataReader["Price"]);
                    }
                    // Text columns need no guard because DBNull.ToString() gives an empty string,
                    // so NULL text becomes "".
                    passengerInvoiceInfo.TicketType = dataReader["TicketType"].ToString();
                    passengerInvoiceInfo.CarType = dataReader["CarType"].ToString();
                    // TravelTime has no DBNull check, so this read expects the column to hold a
                    // date.
                    passengerInvoiceInfo.TravelTime = Convert.ToDateTime(dataReader["TravelTime"]);
                    passengerInvoiceInfo.DrivingTime = dataReader["DrivingTime"].ToString();
                    passengerInvoiceInfo.SeatNo = dataReader["SeatNo"].ToString();
                    passengerInvoiceInfo.Wicket = dataReader["Wicket"].ToString();
                    passengerInvoiceInfo.CarNo = dataReader["CarNo"].ToString();
                    // The stored integer is cast back to TicketBarcodeMode, the reverse of the int
                    // cast in Insert.
                    if (DBNull.Value != dataReader["BarcodeMode"])
                    {
                        passengerInvoiceInfo.BarcodeMode = (TicketBarcodeMode)Convert.ToInt32(dataReader["BarcodeMode"]);
                    }
                }
                return passengerInvoiceInfo;

            }
            catch (Exception err)
            {
                throw err;
            }
            finally
            {
                if (dataReader != null)
                {
                    dataReader.Close();
                    DbHelper.CloseConnection();
                }
            }
        }

        #endregion
    }
}
