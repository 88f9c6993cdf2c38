using DALRETIX.InvoiceMgr.Controls;
namespace DALRETIX.InvoiceMgr.Main.BaseInfo
{
    partial class ProductDetailForm
    {
       
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.gpProductInfo = new System.Windows.Forms.GroupBox();
            this.txtPrice = new TextBox();
            this.lblPrice = new DevComponents.DotNetBar.LabelX();
            this.txtProductUnit = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblProductUnit = new DevComponents.DotNetBar.LabelX();
            this.txtSpecification = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblSpecification = new DevComponents.DotNetBar.LabelX();
            this.txtProductName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblProductName = new DevComponents.DotNetBar.LabelX();
            this.gpProductInfo.SuspendLayout();
            this.SuspendLayout();
            // 
            // gpProductInfo
            // 
            this.gpProductInfo.Controls.Add(this.txtPrice);
            this.gpProductInfo.Controls.Add(this.lblPrice);
            this.gpProductInfo.Controls.Add(this.txtProductUnit);
            this.gpProductInfo.Controls.Add(this.lblProductUnit);
            this.gpProductInfo.Controls.Add(this.txtSpecification);
            this.gpProductInfo.Controls.Add(this.lblSpecification);
            this.gpProductInfo.Controls.Add(this.txtProductName);
            this.gpProductInfo.Controls.Add(this.lblProductName);
            this.gpProductInfo.Location = new System.Drawing.Point(14, 21);
            this.gpProductInfo.Name = "gpProductInfo";
            this.gpProductInfo.Size = new System.Drawing.Size(310, 171);
            this.gpProductInfo.TabIndex = 2;
            this.gpProductInfo.TabStop = false;
            this.gpProductInfo.Text = "商品详细信息";
            // 
            // txtPrice
            // 
            // 
            // 
            // 
            this.txtPrice.Border.Class = "TextBoxBorder";
            this.txtPrice.InputMode = InputMode.Numeric;
            this.txtPrice.Location = new System.Drawing.Point(92, 128);
            this.txtPrice.MaxLength = 100;
            this.txtPrice.MaxValue = 99999D;
            this.txtPrice.MinValue = 0D;
            this.txtPrice.Multiline = true;
            this.txtPrice.Name = "txtPrice";
            this.txtPrice.NullValue = null;
            this.txtPrice.Precision = 2;
            this.txtPrice.ShortcutsEnabled = false;
            this.txtPrice.Size = new System.Drawing.Size(196, 21);
            this.txtPrice.TabIndex = 4;
            // 
            // lblPrice
            // 
            this.lblPrice.Location = new System.Drawing.Point(23, 129);
            this.lblPrice.Name = "lblPrice";
            this.lblPrice.Size = new System.Drawing.Size(75, 23);
            this.lblPrice.TabIndex = 0;
            this.lblPrice.Text = "商品单价：";
            // 
            // txtProductUnit
            // 
            // 
            // 
            // 
            this.txtProductUnit.Border.Class = "TextBoxBorder";
            this.txtProductUnit.Location = new System.Drawing.Point(92, 95);
            this.txtProductUnit.MaxLength = 15;
            this.txtProductUnit.Name = "txtProductUnit";
            this.txtProductUnit.Size = new System.Drawing.Size(196, 21);
            this.txtProductUnit.TabIndex = 3;
            // 
            // lblProductUnit
            // 
            this.lblProductUnit.Location = new System.Drawing.Point(23, 96);
            this.lblProductUnit.Name = "lblProductUnit";
            this.lblProductUnit.Size = new System.Drawing.Size(75, 23);
            this.lblProductUnit.TabIndex = 0;
            this.lblProductUnit.Text = "商品单位：";
            // 
            // txtSpecification
            // 
            // 
            // 
            // 
            this.txtSpecification.Border.Class = "TextBoxBorder";
            this.txtSpecification.Location = new System.Drawing.Point(92, 62);
            this.txtSpecification.MaxLength = 25;
            this.txtSpecification.Name = "txtSpecification";
            this.txtSpecification.Size = new System.Drawing.Size(196, 21);
            this.txtSpecification.TabIndex = 2;
            // 
            // lblSpecification
            // 
            this.lblSpecification.Location = new System.Drawing.Point(23, 63);
            this.lblSpecification.Name = "lblSpecification";
            this.lblSpecification.Size = new System.Drawing.Size(75, 23);
            this.lblSpecification.TabIndex = 0;
            this.lblSpecification.Text = "商品规格：";
            // 
            // txtProductName
            // 
            // 
            // 
            // 
            this.txtProductName.Border.Class = "TextBoxBorder";
            this.txtProductName.Location = new System.Drawing.Point(92, 29);
            this.txtProductName.MaxLength = 50;
            this.txtProductName.Name = "txtProductName";
            this.txtProductName.Size = new System.Drawing.Size(196, 21);
            this.txtProductName.TabIndex = 1;
            // 
            // lblProductName
            // 
            this.lblProductName.Location = new System.Drawing.Point(23, 30);
            this.lblProductName.Name = "lblProductName";
            this.lblProductName.Size = new System.Drawing.Size(75, 23);
            this.lblProductName.TabIndex = 0;
            this.lblProductName.Text = "商品名称：";
            // 
            // ProductDetailForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(338, 252);
            this.Controls.Add(this.gpProductInfo);
            this.Name = "ProductDetailForm";
            this.Text = "商品详细信息";
            this.Controls.SetChildIndex(this.gpProductInfo, 0);
            this.gpProductInfo.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion

        private System.Windows.Forms.GroupBox gpProductInfo;
        private TextBox txtPrice;
        private DevComponents.DotNetBar.LabelX lblPrice;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProductUnit;
        private DevComponents.DotNetBar.LabelX lblProductUnit;
        private DevComponents.DotNetBar.Controls.TextBoxX txtSpecification;
        private DevComponents.DotNetBar.LabelX lblSpecification;
        private DevComponents.DotNetBar.Controls.TextBoxX txtProductName;
        private DevComponents.DotNetBar.LabelX lblProductName;

    }
}
