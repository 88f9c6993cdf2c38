/*
 * A modal dialog that shows and collects the print offsets and page orientation for one invoice
 * type. On load it reads OffsetX, OffsetY and Orientation from the INI section named by TypeCode
 * and fills the two numeric boxes and the radio buttons. Confirming copies the entered values into
 * X, Y and Orientation and closes with OK, so the caller reads those properties after ShowDialog
 * returns OK. Cancel closes without setting them.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Report
{
    public partial class PrintorSettingForm : DevComponents.DotNetBar.Office2007Form
    {
		/// <summary>
		/// 右偏移量
		/// </summary>
		public double X { get; set; }

		/// <summary>
		/// 下偏移量
		/// </summary>
		public double Y { get; set; }

		/// <summary>
		/// 打印方向
		/// </summary>
		public string Orientation { get; set; }

		/// <summary>
		/// 打印机INI文件路径
		/// </summary>
		private string IniFileName
		{
			// The file name is appended directly to Common.DocumentFullPath, so that path must
			// already end with a directory separator.
			get { return string.Format("{0}Printor.ini", Common.DocumentFullPath); }
		}

		/// <summary>
		/// 发票代码
		/// </summary>
		private string TypeCode { get; set; }

	    /// <summary>
        /// 构造函数
        /// </summary>
        public PrintorSettingForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="typeCode">发票代码</param>
        public PrintorSettingForm(string typeCode)
        {
            InitializeComponent();

	        // TypeCode names the INI section that Load reads. The parameterless constructor leaves
	        // it unset.
	        this.TypeCode = typeCode;
        }

        /// <summary>
        /// 窗体Load事件，初始化窗体
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void PrintorSettingForm_Load(object sender, EventArgs e)
        {
			var ini = new IniFileOper(IniFileName);
			double offsetX, offsetY;

	        // A type whose settings were never saved reads empty values, which show as 0.
	        double.TryParse(ini.IniReadValue(TypeCode, "OffsetX"), out offsetX);
	        double.TryParse(ini.IniReadValue(TypeCode, "OffsetY"), out offsetY);
	        txtRight.Text = Ime.DoubleFormat(offsetX);
	        txtBottom.Text = Ime.DoubleFormat(offsetY);

	        // Any value other than exactly "grpoLandscape", including an empty one, selects
	        // portrait, so one radio button is always checked.
	        if("grpoLandscape".Equals(ini.IniReadValue(TypeCode, "Orientation")))
				rdoLandscape.Checked = true;
			else
				rdoPortrait.Checked = true;
        }


        /// <summary>
        /// "取消"按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
	        this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// "确定"按钮响应函数
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnEnter_Click(object sender, EventArgs e)
        {
	        // The designer limits both boxes to the range -10 to 10 with two decimals. The values
	        // are centimetres, as the panel caption says.
	        this.X = txtRight.DoubleValue;
	        this.Y = txtBottom.DoubleValue;
	        // These are the same tokens that Load compares against, so a stored value round-trips.
	        this.Orientation = rdoPortrait.Checked ? "grpoPortrait" : "grpoLandscape";

			// Both custom buttons have DialogResult set to None in the designer, so setting it
			// here is what closes the modal form.
			this.DialogResult = DialogResult.OK;
		}

    }
}
