using System.Drawing;
using System.Windows.Forms;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    partial class SelectCustomerForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            grpCustomerList = new DevComponents.DotNetBar.Controls.GroupPanel();
            dgvCustomerList = new DevComponents.DotNetBar.Controls.DataGridViewX();
            colSelected = new DataGridViewCheckBoxColumn();
            colCustomerName = new DataGridViewTextBoxColumn();
            colCustomerCode = new DataGridViewTextBoxColumn();
            colAddress = new DataGridViewTextBoxColumn();
            colCustomerTel = new DataGridViewTextBoxColumn();
            grpCustomerList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(dgvCustomerList)).BeginInit();
            this.SuspendLayout();
            // 
            // grpCustomerList
            // 
            this.grpCustomerList.CanvasColor = System.Drawing.SystemColors.Control;
            this.grpCustomerList.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.grpCustomerList.Controls.Add(this.dgvCustomerList);
            this.grpCustomerList.Location = new Point(12, 20);
            this.grpCustomerList.Name = "grpCustomerList";
            this.grpCustomerList.Size = new Size(577, 299);
            this.grpCustomerList.Style.BackColor2SchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.grpCustomerList.Style.BackColorGradientAngle = 90;
            this.grpCustomerList.Style.BackColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.grpCustomerList.Style.BorderBottom = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCustomerList.Style.BorderBottomWidth = 1;
            this.grpCustomerList.Style.BorderColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.grpCustomerList.Style.BorderLeft = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCustomerList.Style.BorderLeftWidth = 1;
            this.grpCustomerList.Style.BorderRight = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCustomerList.Style.BorderRightWidth = 1;
            this.grpCustomerList.Style.BorderTop = DevComponents.DotNetBar.eStyleBorderType.Solid;
            this.grpCustomerList.Style.BorderTopWidth = 1;
            this.grpCustomerList.Style.CornerDiameter = 4;
            this.grpCustomerList.Style.CornerType = DevComponents.DotNetBar.eCornerType.Rounded;
            this.grpCustomerList.Style.TextAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Center;
            this.grpCustomerList.Style.TextColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.grpCustomerList.Style.TextLineAlignment = DevComponents.DotNetBar.eStyleTextAlignment.Near;
            this.grpCustomerList.TabIndex = 4;
            // 
            // dgvCustomerList
            // 
            this.dgvCustomerList.AllowUserToAddRows = false;
            this.dgvCustomerList.AllowUserToDeleteRows = false;
            this.dgvCustomerList.AllowUserToResizeRows = false;
            this.dgvCustomerList.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvCustomerList.BackgroundColor = Color.White;
            this.dgvCustomerList.BorderStyle = BorderStyle.None;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            this.dgvCustomerList.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvCustomerList.ColumnHeadersHeight = 24;
            this.dgvCustomerList.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dgvCustomerList.Columns.AddRange(new DataGridViewColumn[] {
            this.colSelected,
            this.colCustomerName,
            this.colCustomerCode,
            this.colAddress,
            this.colCustomerTel});
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = SystemColors.Window;
            dataGridViewCellStyle2.Font = new Font("宋体", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = Color.FromArgb(227, 239, 255);
            dataGridViewCellStyle2.SelectionForeColor = SystemColors.ControlText;
            dataGridViewCellStyle2.WrapMode = DataGridViewTriState.False;
            this.dgvCustomerList.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvCustomerList.Dock = DockStyle.Fill;
            this.dgvCustomerList.GridColor = Color.FromArgb(208, 215, 229);
            this.dgvCustomerList.HighlightSelectedColumnHeaders = false;
            this.dgvCustomerList.Location = new Point(0, 0);
            this.dgvCustomerList.MultiSelect = false;
            this.dgvCustomerList.Name = "dgvCustomerList";
            this.dgvCustomerList.PaintEnhancedSelection = false;
            this.dgvCustomerList.ReadOnly = true;
            this.dgvCustomerList.RowHeadersVisible = false;
            this.dgvCustomerList.RowHeadersWidth = 14;
            this.dgvCustomerList.RowTemplate.Height = 23;
            this.dgvCustomerList.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvCustomerList.Size = new Size(571, 293);
            this.dgvCustomerList.TabIndex = 1;
            this.dgvCustomerList.TabStop = false;
            this.dgvCustomerList.Tag = "-1";
            this.dgvCustomerList.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvCustomerList_CellDoubleClick);
            this.dgvCustomerList.CellClick += new DataGridViewCellEventHandler(this.dgvCustomerList_CellClick);
            // 
            // colSelected
            // 
            this.colSelected.FalseValue = "false";
            this.colSelected.FillWeight = 28F;
            this.colSelected.FlatStyle = FlatStyle.Flat;
            this.colSelected.HeaderText = "";
            this.colSelected.Name = "colSelected";
            this.colSelected.ReadOnly = true;
            this.colSelected.TrueValue = "true";
            // 
            // colCustomerName
            // 
            this.colCustomerName.DataPropertyName = "CustomerName";
            this.colCustomerName.HeaderText = "客户名称";
            this.colCustomerName.Name = "colCustomerName";
            this.colCustomerName.ReadOnly = true;
            // 
            // colCustomerCode
            // 
            this.colCustomerCode.DataPropertyName = "CustomerCode";
            this.colCustomerCode.HeaderText = "客户代码";
            this.colCustomerCode.Name = "colCustomerCode";
            this.colCustomerCode.ReadOnly = true;
            // 
            // colAddress
            // 
            this.colAddress.DataPropertyName = "Address";
            this.colAddress.HeaderText = "地址";
            this.colAddress.Name = "colAddress";
            this.colAddress.ReadOnly = true;
            // 
            // colCustomerTel
            // 
            this.colCustomerTel.DataPropertyName = "Tel";
            this.colCustomerTel.HeaderText = "联系方式";
            this.colCustomerTel.Name = "colCustomerTel";
            this.colCustomerTel.ReadOnly = true;
            // 
            // SelectCustomerForm
            // 
            this.AutoScaleMode = AutoScaleMode.None;
            this.ClientSize = new Size(601, 373);
            this.Controls.Add(this.grpCustomerList);
            this.Name = "SelectCustomerForm";
            this.Text = "选择客户信息";
            this.Controls.SetChildIndex(this.grpCustomerList, 0);
            this.grpCustomerList.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvCustomerList)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.Controls.GroupPanel grpCustomerList;
        private DevComponents.DotNetBar.Controls.DataGridViewX dgvCustomerList;
        private DataGridViewCheckBoxColumn colSelected;
        private DataGridViewTextBoxColumn colCustomerName;
        private DataGridViewTextBoxColumn colCustomerCode;
        private DataGridViewTextBoxColumn colAddress;
        private DataGridViewTextBoxColumn colCustomerTel;


    }
}
