/*
 * Fills in the base invoice control's hooks for a coach passenger ticket. FormControlInit sets the
 * date limits and the allowed price range, and ValidateInput checks the required fields before the
 * base checks run. PackageInvoiceInfo turns the controls into a PassengerInvoice, and
 * SaveInvoiceInfo inserts it. SaveRedInvoiceInfo derives a red invoice and a link row from the
 * bound original, while BindInvoiceInfo and SetReadOnly show a saved ticket. The shared
 * InvoiceOperMode sets the sign of the fare in FormControlInit, BindInvoiceInfo and
 * txtPrice_Leave. The departure time that is stored is the free text in txtDrivingText, not the
 * picker's value.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Logic;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    public partial class UcPassengerInvoice : UserControls.UcInvoiceBase
    {
        #region 构造函数
        public UcPassengerInvoice()
        {
            InitializeComponent();
        }

        public UcPassengerInvoice(User loginUserInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        public UcPassengerInvoice(User loginUserInfo, Invoice invoiceInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceInfo, invoiceOperMode)
        {
            InitializeComponent();
        }

        public UcPassengerInvoice(User loginUserInfo, InvoiceBook invoiceBookInfo, InvoiceOper invoiceOperMode)
            : base(loginUserInfo, invoiceBookInfo, invoiceOperMode)
        {
            InitializeComponent();
        }
        #endregion

        #region 方法
        /// <summary>
        /// 设置绑定数据
        /// </summary>
        protected override void FormControlInit()
        {
            base.FormControlInit();
            if (InvoiceOperMode == InvoiceOper.Add || InvoiceOperMode == InvoiceOper.AddRed)
            {
                // DateTime.Now is read once, so both pickers get the same instant as their value
                // and their minimum. An added ticket therefore can't be dated before the moment
                // the form opened. Clearing the style class drops the designer's
                // "DateTimeInputBackground" look.
                dtpTravelTime.MinDate = dtpTravelTime.Value = dtpDrivingTime.MinDate = dtpDrivingTime.Value = System.DateTime.Now;
                dtpTravelTime.BackgroundStyle.Class = dtpDrivingTime.BackgroundStyle.Class = "";
                //红发
                if (InvoiceOperMode == InvoiceOper.AddRed)
                {
                    // The designer's MaxValue of 100000 gives a range of -100000 to 100000, so a
                    // red ticket can carry a negative fare. All other modes keep the minimum of 0.
                    txtPrice.MinValue = txtPrice.MaxValue * -1;
                }
            }
        }

        /// <summary>
        /// 验证输入
        /// </summary>
        /// <returns></returns>
        protected override bool ValidateInput()
        {
            // Fields are checked in screen order. The first empty one shows its message, takes the
            // focus and returns false, so base.ValidateInput runs only when all four are filled.
            // Ticket type, seat, gate and coach number are optional.
            if (string.IsNullOrEmpty(txtDepartureStation.Text.Trim()))
            {
                MessageBox.Show(this, "出发站名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtDepartureStation.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtDestinationStation.Text.Trim()))
            {
                MessageBox.Show(this, "终点站名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtDestinationStation.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtGuidePrice.Text.Trim()))
            {
                MessageBox.Show(this, "政府指导价不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtGuidePrice.Focus();
                return false;
            }
            if (string.IsNullOrEmpty(txtPrice.Text.Trim()))
            {
                MessageBox.Show(this, "票价不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                txtPrice.Focus();
                return false;
            }
            return base.ValidateInput();
        }

        /// <summary>
        /// 封装运客发票信息
        /// </summary>
        /// <returns></returns>
        protected override Invoice PackageInvoiceInfo()
        {
            // The base fills the shared fields first, and the lines below then overwrite them. Id
            // gets a new GUID string, and TotalMoney is set equal to the single fare.
            PassengerInvoice passengerInvoiceInfo = new PassengerInvoice();
            base.PackageInvoiceInfo(passengerInvoiceInfo);
            passengerInvoiceInfo.Id = Common.GuidString;
            passengerInvoiceInfo.IndustryName = "";
            passengerInvoiceInfo.Drawer = LoginUserInfo.UserName;
            passengerInvoiceInfo.TotalMoney = txtPrice.DoubleValue;
            passengerInvoiceInfo.BankName = passengerInvoiceInfo.Remark = "";
            passengerInvoiceInfo.InvoiceMode = InvoiceMode.PassengerInvoice;
            passengerInvoiceInfo.DepartureStation = txtDepartureStation.Text.Trim();
            passengerInvoiceInfo.DestinationStation = txtDestinationStation.Text.Trim();
            passengerInvoiceInfo.GuidePrice = txtGuidePrice.DoubleValue;
            passengerInvoiceInfo.Price = txtPrice.DoubleValue;
            passengerInvoiceInfo.TicketType = txtTicketType.Text.Trim();
            passengerInvoiceInfo.TravelTime = dtpTravelTime.Value;
            // The edited text, not dtpDrivingTime.Value, is stored as the departure time.
            passengerInvoiceInfo.DrivingTime = txtDrivingText.Text.Trim();
            passengerInvoiceInfo.SeatNo = txtSeatNo.Text.Trim();
            passengerInvoiceInfo.Wicket = txtWicket.Text.Trim();
            passengerInvoiceInfo.CarNo = txtCarNo.Text.Trim();
            passengerInvoiceInfo.BarcodeMode = TicketBarcodeMode.None;
            return passengerInvoiceInfo;
        }

        /// <summary>
        /// 保存运客发票信息
        /// </summary>
        /// <param name="invoiceInfo"></param>
        protected override void SaveInvoiceInfo(Invoice invoiceInfo)
        {
            try
            {
                PassengerInvoiceManager passengerInvoiceInfoBll = new PassengerInvoiceManager();
                // Insert receives whatever the "as" cast yields, so the argument is expected to be
                // the PassengerInvoice built by PackageInvoiceInfo.
                PassengerInvoice passengerInvoiceInfo = invoiceInfo as PassengerInvoice;
                passengerInvoiceInfoBll.Insert(passengerInvoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// 保存运客红发票信息
        /// </summary>
        /// <returns></returns>
        protected override Invoice SaveRedInvoiceInfo()
        {
            Invoice invoiceInfo;
            try
            {
                // The new red invoice is handed to Clone on the bound original, and then it gets
                // its own id, the current book, number and draw time.
                invoiceInfo = new Invoice();
                InvoiceInfo.Clone(invoiceInfo);
                invoiceInfo.InvoiceId = Common.GuidString;
                invoiceInfo.InvoiceBookInfo = this.InvoiceBookInfo;
                invoiceInfo.InvoiceNo = this.InvoiceNo;
                invoiceInfo.DrawTime = base.DrawTime;
                // In AddRed mode txtPrice_Leave has already forced the fare negative, so a 35 fare
                // gives a TotalMoney of -35.
                invoiceInfo.TotalMoney = txtPrice.DoubleValue;
                invoiceInfo.IsRed = true;
                // The red copy starts as not uploaded, not exported and not a hand invoice,
                // whatever the original's flags were.
                invoiceInfo.IsUpload = invoiceInfo.IsExport = invoiceInfo.IsHandInvoice
                    = false;

                // The link row pairs the new invoice id with the original (blue) invoice's id,
                // category code and number.
                RedInvoice redInvoiceInfo = new RedInvoice();
                redInvoiceInfo.Id = Common.GuidString;
                redInvoiceInfo.InvoiceId = invoiceInfo.InvoiceId;
                redInvoiceInfo.BlueInvoiceId = InvoiceInfo.InvoiceId;
                redInvoiceInfo.BlueCatagoryCode = BlueCatagoryCode;
                redInvoiceInfo.BlueInvoiceNo = BlueInvoiceNo;

                // The invoice row is written before the link row that refers to its InvoiceId. The
                // result is then re-read through SelectPassengerInvoice with the new invoice, and
                // that object is returned instead of the one built here.
                new InvoiceManager().Insert(invoiceInfo);
                new RedInvoiceManager().Insert(redInvoiceInfo);
                invoiceInfo = new PassengerInvoiceManager().SelectPassengerInvoice(invoiceInfo);
            }
            catch (Exception ex)
            {
                throw ex;
            }
            return invoiceInfo;
        }

        /// <summary>
        /// 重置窗体默认和域控件属性设置值
        /// </summary>
        protected override void ResetControlValue()
        {
            base.ResetControlValue();
            // txtDrivingText is left as it is. The next change to dtpDrivingTime rewrites it
            // through dtpDrivingTime_TextChanged.
            txtDepartureStation.Text = txtDestinationStation.Text = txtGuidePrice.Text = txtPrice.Text = txtTicketType.Text =
                txtSeatNo.Text = txtWicket.Text = txtCarNo.Text = "";
            // DrawTime and both pickers are reset to the same instant.
            base.DrawTime = dtpTravelTime.Value = dtpDrivingTime.Value = System.DateTime.Now;
        }

        /// <summary>
        /// 设置只读
        /// </summary>
        protected override void SetReadOnly()
        {
            base.SetReadOnly();
            // The travel date picker also loses its drop-down button, and the departure picker is
            // hidden. This leaves txtDrivingText, with no border and as tall as the seat box, as
            // the only display of the departure time.
            txtDepartureStation.ReadOnly = txtDestinationStation.ReadOnly = txtGuidePrice.ReadOnly = txtPrice.ReadOnly = txtTicketType.ReadOnly =
                txtDrivingText.ReadOnly = txtSeatNo.ReadOnly = txtWicket.ReadOnly = txtCarNo.ReadOnly = true;
            txtDepartureStation.BackColor = txtDestinationStation.BackColor = txtGuidePrice.BackColor = txtPrice.BackColor = txtTicketType.BackColor =
                txtDrivingText.BackColor = txtSeatNo.BackColor = txtWicket.BackColor = txtCarNo.BackColor = base.TextBoxReadOnlyBgColor;
            this.dtpTravelTime.ButtonDropDown.Visible = dtpDrivingTime.Visible = false;
            this.dtpTravelTime.IsInputReadOnly = true;
            this.txtDrivingText.Border.Border = DevComponents.DotNetBar.eStyleBorderType.None;
            this.txtDrivingText.Height = txtSeatNo.Height;
        }

        /// <summary>
        /// 绑定运客发票信息
        /// </summary>
        protected override void BindInvoiceInfo()
        {
            base.BindInvoiceInfo();
            // The saved passenger fields are loaded for the invoice that the base has bound.
            PassengerInvoice passengerInvoiceInfo = new PassengerInvoiceManager().SelectPassengerInvoice(InvoiceInfo);
            txtDepartureStation.Text = passengerInvoiceInfo.DepartureStation;
            txtDestinationStation.Text = passengerInvoiceInfo.DestinationStation;
            txtGuidePrice.Text = Ime.DoubleFormat(passengerInvoiceInfo.GuidePrice);
            // Negative and AddRed modes show the stored Price negated, so a Price of 35 shows as
            // "-35.00". Other modes show TotalMoney with two decimals.
            if (InvoiceOperMode == InvoiceOper.Negative || InvoiceOperMode == InvoiceOper.AddRed)
            {
                txtPrice.Text = string.Format("{0:f2}",passengerInvoiceInfo.Price * -1);
            }
            else
            {
                txtPrice.Text = string.Format("{0:f2}", passengerInvoiceInfo.TotalMoney);
            }
            txtTicketType.Text = passengerInvoiceInfo.TicketType;
            // Only the stored text is restored for the departure time. dtpDrivingTime keeps its
            // own value.
            dtpTravelTime.Value = passengerInvoiceInfo.TravelTime;
            txtDrivingText.Text = passengerInvoiceInfo.DrivingTime;
            txtSeatNo.Text = passengerInvoiceInfo.SeatNo;
            txtWicket.Text = passengerInvoiceInfo.Wicket;
            txtCarNo.Text = passengerInvoiceInfo.CarNo;
        }
        #endregion

        #region 自定义控件事件
        private void txtPrice_Leave(object sender, EventArgs e)
        {
            // The sign is set by the mode, not by what was typed. In Add mode, -12.5 becomes
            // "12.50", and in AddRed mode, 12.5 becomes "-12.50". An empty box is written back as
            // the formatted DoubleValue.
            double v = Math.Abs(txtPrice.DoubleValue);
            if (InvoiceOperMode == Model.InvoiceOper.AddRed)
            {
                v *= -1;
            }
            txtPrice.Text = string.Format("{0:f2}", v);
        }
        #endregion

        private void dtpDrivingTime_TextChanged(object sender, EventArgs e)
        {
            // Each change of the picker overwrites the text with its time plus "止", so 14:30 gives
            // "14:30止". Staff can then edit that text, and the edited text is what
            // PackageInvoiceInfo saves.
            txtDrivingText.Text = dtpDrivingTime.Value.ToString("HH:mm止");
        }

    }
}
