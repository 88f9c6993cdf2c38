/*
 * Provides a base page that opens invoice-entry pages and centred child pages inside a host panel
 * and reports their titles through two events. The user and the operation mode come in through the
 * constructors, and the derived pages pass the stored user to every page they create.
 * OpenInviceControl picks a page class from the invoice type's system code, docks that page in the
 * panel and raises UserControlOpened with the type name. When that page is disposed, the handler
 * raises UserControlDisposed with the same name. SelectDefaultInvoiceBook asks InvoiceBookManager
 * for the taxpayer's default book and falls back to a modal picker.
 */
namespace DALRETIX.InvoiceMgr.Main.UserControls
{
    using System;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Drawing;
    using DALRETIX.InvoiceMgr.Util;
    using DALRETIX.InvoiceMgr.Main.InvoiceOperater;
    using DALRETIX.InvoiceMgr.Model;
    using DALRETIX.InvoiceMgr.Model.EventHandlers;
    using DALRETIX.InvoiceMgr.Logic;

    /// <summary>
    /// 业务处理页面基类
    /// </summary>
    public class UcBaseControl : UserControl
    {
        private IContainer components;

        /// <summary>
        /// 子用户控件打开事件
        /// </summary>
        public event UserControlTitleEventHandler UserControlOpened;

        /// <summary>
        /// 子用户控件关闭事件
        /// </summary>
        public event UserControlTitleEventHandler UserControlDisposed;

        /// <summary>
        /// 登录用户信息
        /// </summary>
        protected User LoginUserInfo { get; set; }

        /// <summary>
        /// 页面导航标题
        /// </summary>
        public string NavigationTitle { get; set; }

        /// <summary>
        /// Only the three-argument constructor sets this; OpenInviceControl takes its mode as a
        /// parameter and does not read this property.
        /// </summary>
        public InvoiceOper InvoiceOperMode { get; set; }

        /// <summary>
        /// 默认构造器
        /// </summary>
        public UcBaseControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 带有用户参数构造器
        /// </summary>
        /// <param name="loginUserInfo"></param>
        public UcBaseControl(User loginUserInfo)
        {
            InitializeComponent();

            LoginUserInfo = loginUserInfo;
        }

        /// <summary>
        /// 带有用户参数构造器
        /// </summary>
        /// <param name="loginUserInfo"></param>
        public UcBaseControl(User loginUserInfo,InvoiceOper invoiceOperMode)
        {
            InitializeComponent();

            LoginUserInfo = loginUserInfo;

            InvoiceOperMode = invoiceOperMode;
        }


        /// <summary>
        /// 打开对应发票类型的发票处理页面
        /// </summary>
        /// <param name="parentPanel"></param>
        protected void OpenInviceControl(Control parentPanel, Invoice invoiceInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
        {
            // The type comes from invoiceBookInfo when it is supplied, otherwise from the
            // invoice's own book, so at least one of the two must be non-null.
            string typeSystemCode =
                invoiceBookInfo == null ? invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.InSystemCode : invoiceBookInfo.InvoiceTypeInfo.InSystemCode;
            UcInvoiceBase controller = null;

            // Codes 001 to 004 share the universal page; any unlisted code returns without opening
            // a page or raising a title event.
            switch (typeSystemCode)
            {
                case "001":
                case "002":
                case "003":
                case "004":
                    controller = new UcControls.UcUniversalInvoice(LoginUserInfo, invoiceOperMode);
                    break;
                case "005":
                    controller = new UcControls.UcUsedcarInvoice(LoginUserInfo, invoiceOperMode);
                    break;
                case "006":
                    controller = new UcControls.UcOutfallInvoice(LoginUserInfo, invoiceOperMode);
                    break;
                case "007":
                    controller = new UcControls.UcTransportInvoice(LoginUserInfo, invoiceOperMode);
                    break;
                case "008":
                    controller = new UcControls.UcPassengerInvoice(LoginUserInfo, invoiceOperMode);
                    break;
                default:
                    return;
            }

            if (controller != null)
            {
                // The base page is hidden while the new page is sized, docked, added and brought
                // to front, and it is shown again afterwards.
                this.Visible = false;
                // The new page, too, is shown only once added: Mono stacks its child windows in order only then.
                controller.Visible = false;
                controller.InvoiceBookInfo = invoiceBookInfo;
                controller.InvoiceInfo = invoiceInfo;
                controller.Width = parentPanel.Width;
                controller.Dock = DockStyle.Fill;
                // Subscribing here ties each opened page to ucInvoiceControl_Disposed, so closing
                // it reports its title.
                controller.Disposed += new EventHandler(ucInvoiceControl_Disposed);
                parentPanel.Controls.Add(controller);
                controller.BringToFront();
                controller.Visible = true;

                this.Visible = true;

                SetControlTitle(invoiceInfo == null ? invoiceBookInfo.InvoiceTypeInfo.TypeName : invoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName);
            }
        }

        /// <param name="sender"></param>
        /// <param name="e"></param>
        void ucInvoiceControl_Disposed(object sender, EventArgs e)
        {
            // The cast holds because this handler is only attached to UcInvoiceBase pages.
            UcInvoiceBase controller = sender as UcInvoiceBase;

            // The same expression as the opening title is used, so the removed title matches the
            // opened one while InvoiceInfo and InvoiceBookInfo are unchanged.
            RemoveControlTitle(controller.InvoiceInfo == null ? controller.InvoiceBookInfo.InvoiceTypeInfo.TypeName : controller.InvoiceInfo.InvoiceBookInfo.InvoiceTypeInfo.TypeName);
        }

        #region 不填充打开新页
        /// <summary>
        /// 打开新页面，不填充，防止滚动条的出现
        /// </summary>
        /// <param name="ucControl"></param>
        /// <param name="parentPanel"></param>
        protected bool OpenChildFormNotFill(UserControl ucControl, Control parentPanel)
        {
            // Disposing a control removes it from Controls, which shifts later items down, so i is
            // decremented to re-read the same index.
            for (int i = 0; i <= parentPanel.Controls.Count - 1; i++)
            {
                if (parentPanel.Controls[i].GetType().Name != ucControl.GetType().Name)
                {
                    parentPanel.Controls[i].Dispose();
                    i--;
                }
            }

            // If a control of the same type was already present, the count stays non-zero, the new
            // control is not added, and the method still returns true.
            if (parentPanel.Controls.Count == 0)
            {
                ucControl.Name = Common.GuidString;
                // For example, an 800x600 panel and a 400x300 control give x = 200 and y = 150 -
                // 20 = 130; a control larger than the panel gets negative coordinates.
                int locationX = (parentPanel.Width - ucControl.Width) / 2;
                int locationY = (parentPanel.Height - ucControl.Height) / 2 - 20;
                ucControl.Location = new Point(locationX, locationY);
                parentPanel.Controls.Add(ucControl);
                ucControl.BringToFront();
            }

            return true;
        }
        #endregion

        /// <summary>
        /// 返回指定发票类型的默认账簿
        /// </summary>
        /// <param name="typeCode">发票类型编码</param>
        /// <returns>账簿信息</returns>
        protected InvoiceBook SelectDefaultInvoiceBook(string typeCode)
        {
            // Exceptions from the manager or the dialog propagate to the caller.
            try
            {
                InvoiceBook invoiceBook = new InvoiceBookManager().SelectDefaultInvoiceBook(typeCode,
                    LoginUserInfo.TaxpayerInfo.TaxpayerId);

                // With no stored default, the user picks a book in a modal form; Cancel leaves
                // invoiceBook null, which is returned.
                if (invoiceBook == null)
                {
                    // The using block disposes the form after its selection has been read.
                    using (SelectDefaultBookForm frmSelect = new SelectDefaultBookForm(typeCode, LoginUserInfo))
                    {
                        if (frmSelect.ShowDialog() == DialogResult.OK)
                        {
                            invoiceBook = frmSelect.SelectedInvoiceBookInfo;
                        }
                    }
                }

                return invoiceBook;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <param name="title"></param>
        protected void SetControlTitle(string title)
        {
            // With no subscribers the title is dropped silently.
            if (this.UserControlOpened != null)
            {
                this.UserControlOpened(title);
            }
        }

        /// <param name="title"></param>
        protected void RemoveControlTitle(string title)
        {
            if (this.UserControlDisposed != null)
            {
                this.UserControlDisposed(title);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AutoScaleMode.None keeps child sizes fixed, so the centring arithmetic works on unscaled
        /// pixel sizes.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleMode = AutoScaleMode.None;
            this.BackColor = SystemColors.Control;
            this.Name = "UcBaseControl";
            this.ResumeLayout(false);
        }
    }
}
