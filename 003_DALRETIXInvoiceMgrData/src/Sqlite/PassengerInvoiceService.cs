/*
 * Stores and loads the passenger-ticket details of an invoice in SQLite through DbHelper, using
 * named @ parameters. Insert writes one PassengerInvoices row. SelectPassengerInvoice maps one row
 * onto a new PassengerInvoice, and for a red invoice it takes the details of the blue invoice
 * linked in RedInvoices. The reader stays open while columns are mapped and is closed in the
 * finally block before DbHelper.CloseConnection is called.
 */
using System;
using System.Data.SQLite;
using DALRETIX.InvoiceMgr.IDal;
using DALRETIX.InvoiceMgr.Model;

namespace DALRETIX.InvoiceMgr.Data.Sqlite
{
    public class PassengerInvoiceService : IPassengerInvoiceService
    {
        /// <summary>
        /// 插入客票数据
        /// </summary>
        /// <param name="passengerInvoiceInfo">客票实体对象</param>
        public void Insert(PassengerInvoice passengerInvoiceInfo)
        {
            try
            {
                // Parameters bind by name, so the array order need not match the column list, but
                // the array must hold every @ name used here.
                string strSql = @"insert into [PassengerInvoices]([Id],[InvoiceId],[DepartureStation],[DestinationStation],[GuidePrice],
                            [Price],[TicketType],[TravelTime],[DrivingTime],[SeatNo],[Wicket],[CarNo],[BarcodeMode],[FuelSurcharge],[ExecuPrice],[CarType]) values(@Id,
                            @InvoiceId,@DepartureStation,@DestinationStation,@GuidePrice,@Price,@TicketType,@TravelTime,@DrivingTime,
                            @SeatNo,@Wicket,@CarNo,@BarcodeMode,@FuelSurcharge,@ExecuPrice,@CarType)";

                // BarcodeMode is stored as its integer enum value, and the select casts it back.
                // For example, a member whose value is 1 is written as 1.
                SQLiteParameter[] parameters = 
					{
						new SQLiteParameter("@Id", passengerInvoiceInfo.Id),
						new SQLiteParameter("@InvoiceId", passengerInvoiceInfo.InvoiceId),
						new SQLiteParameter("@DepartureStation", passengerInvoiceInfo.DepartureStation),
						new SQLiteParameter("@DestinationStation", passengerInvoiceInfo.DestinationStation),
						new SQLiteParameter("@GuidePrice", passengerInvoiceInfo.GuidePrice),
						new SQLiteParameter("@Price", passengerInvoiceInfo.Price),
						new SQLiteParameter("@TicketType", passengerInvoiceInfo.TicketType),
						new SQLiteParameter("@TravelTime", passengerInvoiceInfo.TravelTime),
						new SQLiteParameter("@DrivingTime", passengerInvoiceInfo.DrivingTime),
						new SQLiteParameter("@SeatNo", passengerInvoiceInfo.SeatNo),
						new SQLiteParameter("@Wicket", passengerInvoiceInfo.Wicket),
						new SQLiteParameter("@CarNo", passengerInvoiceInfo.CarNo),
                        new SQLiteParameter("@BarcodeMode",(int)passengerInvoiceInfo.BarcodeMode),
                        new SQLiteParameter("@FuelSurcharge", passengerInvoiceInfo.FuelSurcharge),
                        new SQLiteParameter("@ExecuPrice", passengerInvoiceInfo.ExecuPrice),
                        new SQLiteParameter("@CarType", passengerInvoiceInfo.CarType)
					};

                // Any exception, such as one for a duplicate Id, is rethrown to the caller.
                DbHelper.ExecuteNonQuery(strSql, parameters);
            }
            catch (Exception ex)
            {
                throw (ex);
            }
        }

        /// <summary>
        /// 查找一条发票记录
        /// </summary>
        /// <param name="invoiceInfo">发票实体对象</param>
        public PassengerInvoice SelectPassengerInvoice(Invoice invoiceInfo)
        {
            SQLiteDataReader dr = null;

            try
            {
                string strSql = string.Empty;
                if (invoiceInfo.IsRed)
                {
                    // Example: if RedInvoices links red invoice R to blue invoice B, this returns
                    // the PassengerInvoices row whose InvoiceId is B.
                    strSql = "select p.* from ([Invoices] i inner join [RedInvoices] r on i.[InvoiceId] = r.[InvoiceId]) inner join [PassengerInvoices] p on p.[InvoiceId] = r.[BlueInvoiceId] where i.[InvoiceId] = @InvoiceId";
                }
                else
                {
                    strSql = "select * from [PassengerInvoices] where [InvoiceId] = @InvoiceId";
                }
                SQLiteParameter paramInvId = new SQLiteParameter("@InvoiceId", invoiceInfo.InvoiceId);

                dr = DbHelper.ExecuteDataReader(strSql, paramInvId);

                PassengerInvoice result = null;
                // Only the first row is mapped; if no row matches, the result stays null.
                if (dr.Read())
                {
                    result = new PassengerInvoice();
                    // Called before the assignments below, so those assignments win for the fields
                    // they set. InvoiceId is never read from the row.
                    invoiceInfo.Clone(result);

                    result.Id = dr["ID"].ToString();
                    result.DepartureStation = dr["DepartureStation"].ToString();
                    result.DestinationStation = dr["DestinationStation"].ToString();
                    // Numeric columns are checked for DBNull before conversion. A NULL leaves the
                    // property at whatever value it holds after Clone.
                    if (DBNull.Value != dr["GuidePrice"])
                    {
                        result.GuidePrice = Convert.ToDouble(dr["GuidePrice"]);
                    }

                    if (DBNull.Value != dr["FuelSurcharge"])
                    {
                        result.FuelSurcharge = Convert.ToDouble(dr["FuelSurcharge"]);
                    }
                    if (DBNull.Value != dr["ExecuPrice"])
                    {
                        result.ExecuPrice = Convert.ToDouble(dr["ExecuPrice"]);
                    }
                    if (DBNull.Value != dr["Price"])
                    {
                        result.Price = Convert.ToDouble(dr["Price"]);
                    }
                    result.TicketType = dr["TicketType"].ToString();
                    result.CarType = dr["CarType"].ToString();
                    // This column has no DBNull check, and Convert.ToDateTime throws on DBNull, so
                    // TravelTime must not be NULL.
                    result.TravelTime = Convert.ToDateTime(dr["TravelTime"]);
                    result.DrivingTime = dr["DrivingTime"].ToString();
                    result.SeatNo = dr["SeatNo"].ToString();
                    result.Wicket = dr["Wicket"].ToString();
                    result.CarNo = dr["CarNo"].ToString();
                    if (DBNull.Value != dr["BarcodeMode"])
                    {
                        // C# enum casts do not validate, so an integer with no named
                        // TicketBarcodeMode member still casts without error.
                        result.BarcodeMode = (TicketBarcodeMode)Convert.ToInt32(dr["BarcodeMode"]);
                    }
                }

                return result;
            }
            catch (Exception ex)
            {
                throw (ex);
            }
            finally
            {
                // If ExecuteDataReader threw, dr is still null and nothing is closed here.
                if (dr != null)
                {
                    dr.Close();
                    // Called only after dr.Close, so the reader is finished before its connection
                    // goes away.
                    DbHelper.CloseConnection();
                }
            }
        }
    }
}
