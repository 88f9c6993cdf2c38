/*
 * Base class for invoice reports, each built on a Grid++Report GridppReport object that every
 * constructor creates. ReportFileName chooses the report template name and also sets Title.
 * ShowReportViewer calls ReportInit, opens ReportViewerForm with Title, ReportFileName and Report,
 * and returns true only when that dialog ends with OK. Subclasses override Report_Initialize to
 * set header parameters and Report_FetchRecord to fill detail rows.
 */
using System;
using DALRETIX.InvoiceMgr.Model;

using System.Windows.Forms;

using grproLib;

namespace DALRETIX.InvoiceMgr.Report
{
    public partial class ReportShop
    {
		/// <summary>
		/// 表单对象
		/// </summary>
		protected GridppReport Report { get; set; }

		// 获取一张发票
		protected Invoice InvoiceInfo
		{
			get;
			set;
		}

		/// <summary>
		/// 发票报表文件名
		/// </summary>
		protected string ReportFileName
		{
			// Title is assigned only when this getter runs. The match is on the exact runtime
			// class name, so renaming a subclass moves it to the default branch. For example, an
			// InvoiceOffsetlistReport gets "Offsetlist".
			get
			{
				var fileName = string.Empty;
				switch (GetType().Name)
				{
					case "InvoiceInventoryReport":
						fileName = "Inventory";
						Title = "电子记账清单";
						break;

					case "InvoiceOffsetlistReport":
						fileName = "Offsetlist";
						Title = "农产品抵扣清单";
						break;

					default:
						// The default branch dereferences InvoiceInfo, so it needs the constructor
						// that takes an invoice.
						fileName = InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode;
						Title = InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName;
						break;
				}

				return fileName;
			}
		}

		/// <summary>
		/// 表单标题
		/// </summary>
		private string Title { get; set; }

		/// <summary>
		/// 父级表单
		/// </summary>
		private Form MainForm { get; set; }

        public ReportShop()
        {
			Report = new GridppReport();
        }

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="_mainForm">主界面对象</param>
		public ReportShop(Form _mainForm)
		{
			Report = new GridppReport();

			MainForm = _mainForm;
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="invoiceInfo">报表对应的发票</param>
		/// <param name="_mainForm">主界面对象</param>
		public ReportShop(Invoice invoiceInfo, Form _mainForm)
		{
			Report = new GridppReport();

			InvoiceInfo = invoiceInfo;

			MainForm = _mainForm;
			// Only this constructor sets InvoiceInfo and Report.Tag. The other two leave both
			// unset.
			Report.Tag = invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeCode;
		}

        public virtual bool ShowReportViewer(InvoiceOper invoiceOperMode)
        {
			ReportInit();

			using (var frm = new ReportViewerForm(Title, ReportFileName, Report))
				return frm.ShowDialog() == DialogResult.OK;
        }

		/// <summary>
		/// 表单打开前，进行报表初始化操作
		/// </summary>
		protected virtual void Report_Initialize()
		{
			// The base hook requires InvoiceInfo, and these parameter names must exist in the
			// loaded template.
			Report.ParameterByName("paramCatagoryCode").AsString = InvoiceInfo.InvoiceBookInfo.CatagoryCode;
			Report.ParameterByName("paramInvoiceNo").AsString = InvoiceInfo.InvoiceNo;
		}

		/// <summary>
		/// 更新明细表数据集
		/// </summary>
		protected virtual void Report_FetchRecord()
		{ }

    }
}
