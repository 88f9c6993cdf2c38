/*
 * Builds the print of a universal invoice from a UniversalInvoice. Report_Initialize sets header
 * parameters and chooses label texts by industry and invoice type. It also shows or hides the
 * discount controls, then calls BindUserFieldValue to build one text parameter from user-defined
 * fields. It calls BindUserColumnValue to collect recordset fields into UserColumnList and add
 * matching grid columns. Report_FetchRecord then writes one row per product and fills those user
 * columns from UserColumnValueList keyed "rowIndex_columnNumber", so it relies on
 * Report_Initialize having built the list first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    /// <summary>
    /// 增值税通用发票
    /// </summary>
    public class UniversalInvoiceReport : ReportShop
    {
        private UniversalInvoice UniversalInvoiceInfo { get; set; }
        /// <summary>
        /// Holds one recordset field handle per entry in UserColumnValueList.Values, in that
        /// enumeration order. It stays null when there are no user column values, and
        /// Report_FetchRecord checks for that.
        /// </summary>
        private IList<grproLib.IGRField> UserColumnList { get; set; }

        public UniversalInvoiceReport()
        {
        }

        public UniversalInvoiceReport(UniversalInvoice universalInvoiceInfo)
        {
            InvoiceInfo = universalInvoiceInfo;
            UniversalInvoiceInfo = universalInvoiceInfo;
        }

        protected override void Report_Initialize()
        {
            base.Report_Initialize();

            // Split returns at least one piece, so bankinfo[0] always exists. The name is
            // formatted below as in the other invoice reports, for example "Bank|123" becomes
            // "Bank(123)".
            string[] bankinfo = UniversalInvoiceInfo.BankName.Split('|');

            Report.ParameterByName("paramDrawTime").AsDateTime = InvoiceInfo.DrawTime;
            Report.ParameterByName("paramIndustryName").AsString = InvoiceInfo.IndustryName;
            Report.ParameterByName("paramCustomerName").AsString = UniversalInvoiceInfo.CustomerName;
            Report.ParameterByName("paramCustomerCode").AsString = UniversalInvoiceInfo.CustomerCode;
            Report.ParameterByName("paramCustomerAddr").AsString = UniversalInvoiceInfo.CustomerAddr;
            Report.ParameterByName("paramUpperMoney").AsString = Rmb.ToUpper(UniversalInvoiceInfo.TotalMoney);
            Report.ParameterByName("paramTotalMoney").AsFloat = UniversalInvoiceInfo.TotalMoney;
            Report.ParameterByName("paramBankName").AsString = string.Format("{0}{1}", bankinfo[0],
                bankinfo.Length < 2 || string.IsNullOrEmpty(bankinfo[1]) ? "" : string.Format("({0})", bankinfo[1]));
            Report.ParameterByName("paramTaxpayerName").AsString = InvoiceInfo.TaxpayerName;
            Report.ParameterByName("paramTaxpayerCode").AsString = InvoiceInfo.TaxpayerNo;
            Report.ParameterByName("paramTaxpayerAddr").AsString = InvoiceInfo.TaxpayerAddr;
            Report.ParameterByName("paramTaxpayerTel").AsString = InvoiceInfo.TaxpayerTel;
            Report.ParameterByName("paramRemark").AsString = UniversalInvoiceInfo.Remark;
            Report.ParameterByName("paramDrawer").AsString = UniversalInvoiceInfo.Drawer;
            Report.ParameterByName("paramChamblain").AsString = UniversalInvoiceInfo.Chamblain;

            string userFieldInfo = string.Empty;
            // Industries whose trimmed name does not contain "收购业" use the ordinary customer and
            // seller labels. Purchasing industries swap the roles: the customer becomes the person
            // selling the goods, the taxpayer becomes the buying unit, and the payee label becomes
            // payer.
            if (InvoiceInfo.IndustryName.Trim().IndexOf("收购业")==-1)
            {
                // The prefix is empty only when the type code is "21330" and the industry is
                // exactly "部分现代服务业". Otherwise it is "销货"; for example, type 21330 with any other
                // industry still prints "销货单位名称：".
                string title = "21330".Equals(UniversalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode)&&"部分现代服务业".Equals(UniversalInvoiceInfo.IndustryName)
                    ? "" : "销货";
                Report.ParameterByName("paramCustomerNameLabel").AsString = "客户名称：";
                Report.ParameterByName("paramCustomerCodeLabel").AsString = "客户代码：";
                Report.ParameterByName("paramCustomerAddrLabel").AsString = "客户地址：";

                Report.ParameterByName("paramTaxpayerNameLabel").AsString = string.Format("{0}单位名称：", title);
                Report.ParameterByName("paramTaxpayerCodeLabel").AsString = string.Format("{0}单位代码：", title);
                Report.ParameterByName("paramTaxpayerAddrLabel").AsString = string.Format("{0}单位地址：", title);
                Report.ParameterByName("paramChamblainLabel").AsString = "收款人：";
            }
            else
            {
                Report.ParameterByName("paramCustomerNameLabel").AsString = "投售人名称：";
                Report.ParameterByName("paramCustomerCodeLabel").AsString = "投售人身份证：";
                Report.ParameterByName("paramCustomerAddrLabel").AsString = "投售人地址：";

                Report.ParameterByName("paramTaxpayerNameLabel").AsString = "购货单位名称：";
                Report.ParameterByName("paramTaxpayerCodeLabel").AsString = "购货单位代码：";
                Report.ParameterByName("paramTaxpayerAddrLabel").AsString = "购货单位地址：";
                Report.ParameterByName("paramChamblainLabel").AsString = "付款人：";
                // For agricultural purchasing, the discount controls are hidden and the discount
                // is moved into the user field text instead. The format arguments are the percent,
                // the discounted amount of the absolute total, the total and the payment. Example:
                // Discount 0.1 and TotalMoney -200 pass 10, 20, -200.
                if (InvoiceInfo.IndustryName.Trim().Equals("农产品收购业"))
                {
                    Report.ControlByName("lblDiscount").Visible =
                        Report.ControlByName("txtDiscount").Visible = false;
                    userFieldInfo = string.Format(Common.InvoiceDisountRatFullText, UniversalInvoiceInfo.Discount * 100,
                      UniversalInvoiceInfo.Discount * Math.Abs(UniversalInvoiceInfo.TotalMoney), UniversalInvoiceInfo.TotalMoney,
                      UniversalInvoiceInfo.Payment.ToString());
                }
            }

            // A zero discount hides the controls. Nothing here sets Visible back to true, so
            // controls hidden in the agricultural branch stay hidden even when the discount is
            // nonzero.
            if (UniversalInvoiceInfo.Discount == 0)
            {
                Report.ControlByName("lblDiscount").Visible =
                    Report.ControlByName("txtDiscount").Visible = false;
            }
            else
            {
                Report.ParameterByName("paramDiscount").AsFloat = UniversalInvoiceInfo.Discount;
            }

            // Type "21330" replaces the product-name column title with Common.ColumnText21330.
            if (UniversalInvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode.Equals("21330"))
            {
                Report.DetailGrid.ColumnTitle.TitleCells[Report.DetailGrid.Columns.IndexByName("colProductName")].Text
                    = Common.ColumnText21330;
            }

            // The user columns must exist in the recordset and grid before Report_FetchRecord
            // fills them, which is why they are bound here.
            BindUserFieldValue(userFieldInfo);
            BindUserColumnValue();
        }

        protected override void Report_FetchRecord()
        {
            grproLib.IGRField fdProductName = Report.FieldByDBName("fdProductName");
            grproLib.IGRField fdSpecification = Report.FieldByDBName("fdSpecification");
            grproLib.IGRField fdProductUnit = Report.FieldByDBName("fdProductUnit");
            grproLib.IGRField fdProductNum = Report.FieldByDBName("fdProductNum");
            grproLib.IGRField fdPrice = Report.FieldByDBName("fdPrice");
            grproLib.IGRField fdMoney = Report.FieldByDBName("fdMoney");

            for (int i = 0; i < UniversalInvoiceInfo.ProductList.Count; i++)
            {
                Report.DetailGrid.Recordset.Append();
                fdProductName.AsString = UniversalInvoiceInfo.ProductList[i].ProductName;
                fdSpecification.AsString = UniversalInvoiceInfo.ProductList[i].Specification;
                fdProductUnit.AsString = UniversalInvoiceInfo.ProductList[i].ProductUnit;
                fdProductNum.AsString = Ime.DoubleFormat(UniversalInvoiceInfo.ProductList[i].ProductNum);
                fdPrice.AsString = Ime.DoubleFormat(UniversalInvoiceInfo.ProductList[i].Price);
                // Money is written as a number, while quantity and price are written as formatted
                // strings.
                fdMoney.AsFloat = UniversalInvoiceInfo.ProductList[i].Money;
                if (UserColumnList != null && UserColumnList.Count > 0)
                {
                    // Integer division of user column values by product count gives the number of
                    // columns per row. Example: 3 products with 2 user columns give 6 values and 6
                    // / 3 = 2. Only the first columnsPerRow handles are used, with keys such as
                    // "5_2" for RowIndex 5 and j = 1. The product count is nonzero inside this
                    // loop.
                    int columnsPerRow = UserColumnList.Count / UniversalInvoiceInfo.ProductList.Count;
                    for (int j = 0; j < columnsPerRow; j++)
                    {
                        UserColumnList[j].AsString
                            = UniversalInvoiceInfo.UserColumnValueList[
                                string.Format("{0}_{1}", UniversalInvoiceInfo.ProductList[i].RowIndex, j + 1)].FieldValue;
                    }
                }
                Report.DetailGrid.Recordset.Post();
            }
        }

        /// <summary>
        /// 绑定用户自定义字段
        /// </summary>
        private void BindUserFieldValue(string userFieldValue)
        {
            // The incoming text has "<br />" replaced by a full-width comma. Each user field is
            // appended as "text：value；", and a newline separates the fields from non-empty
            // incoming text. The last character, the trailing "；", is then removed. Example: empty
            // input with fields A=1 and B=2 gives "A：1；B：2".
            System.Text.StringBuilder userFieldInfo = new System.Text.StringBuilder(userFieldValue.Replace("<br />", "，"));
            if (UniversalInvoiceInfo.UserFieldValueList != null && UniversalInvoiceInfo.UserFieldValueList.Count > 0)
            {
                if (!string.IsNullOrEmpty(userFieldValue))
                {
                    userFieldInfo.Append("\n");
                }
                foreach (UserFieldValue userFieldValueItem in UniversalInvoiceInfo.UserFieldValueList)
                {
                    userFieldInfo.Append(string.Format("{0}：{1}；", userFieldValueItem.FieldText,
                        userFieldValueItem.FieldValue));
                }
                if (userFieldInfo.Length > 0)
                {
                    userFieldInfo.Remove(userFieldInfo.Length - 1, 1);
                }
            }
            Report.ParameterByName("paramUserFieldInfo").AsString = userFieldInfo.ToString();
        }

        /// <summary>
        /// 绑定用户自定义列值
        /// </summary>
        private void BindUserColumnValue()
        {
            // Returning here leaves UserColumnList null, so Report_FetchRecord skips the user
            // columns.
            if (UniversalInvoiceInfo.UserColumnValueList == null
                || UniversalInvoiceInfo.UserColumnValueList.Count == 0)
            {
                return;
            }
            UserColumnList = new List<grproLib.IGRField>();
            foreach (UserColumnValue userColumn in UniversalInvoiceInfo.UserColumnValueList.Values)
            {
                // FieldText "X" maps to the recordset field "fdX" and the grid column "colX". An
                // existing field is reused, otherwise a string field is added. Every value adds
                // one handle, so values sharing a FieldText share one field.
                string columnName = string.Format("fd{0}", userColumn.FieldText);
                int columnIndex = Report.DetailGrid.Recordset.Fields.IndexByName(columnName);
                if (columnIndex == -1)
                {
                    UserColumnList.Add(Report.DetailGrid.Recordset.AddField(columnName, grproLib.GRFieldType.grftString));
                }
                else
                {
                    UserColumnList.Add(Report.DetailGrid.Recordset.Fields[columnIndex]);
                }

                string gridColumnName = string.Format("col{0}", userColumn.FieldText);
                columnIndex = Report.DetailGrid.Columns.IndexByName(gridColumnName);
                if (columnIndex == -1)
                {
                    // A new column gets FieldText as its title, is bound to the field with width
                    // 2.8, and is set to grow and wrap. An existing column is re-bound to the
                    // field and given the same wrap settings.
                    grproLib.IGRColumn column = Report.DetailGrid.AddColumn(gridColumnName, userColumn.FieldText,
                        columnName, 2.8);
                    column.ContentCell.CanGrow = true;
                    column.ContentCell.WordWrap = true;
                    column.TitleCell.WordWrap = true;
                }
                else
                {
                    Report.DetailGrid.Columns[columnIndex].ContentCell.DataField = columnName;
                    Report.DetailGrid.Columns[columnIndex].ContentCell.CanGrow = true;
                    Report.DetailGrid.Columns[columnIndex].ContentCell.WordWrap = true;
                    Report.DetailGrid.Columns[columnIndex].TitleCell.WordWrap = true;
                }
            }
        }
    }
}
