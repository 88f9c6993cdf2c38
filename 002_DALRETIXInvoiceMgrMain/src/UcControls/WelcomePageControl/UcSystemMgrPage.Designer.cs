namespace DALRETIX.InvoiceMgr.Main.UcControls.WelcomePageControl
{
    partial class UcSystemMgrPage
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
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

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.itpMenu = new DevComponents.DotNetBar.ItemPanel();
            this.itcTopMenu = new DevComponents.DotNetBar.ItemContainer();
            this.btnUserMgr = new DevComponents.DotNetBar.ButtonItem();
            this.btnMsgMgr = new DevComponents.DotNetBar.ButtonItem();
            this.lblSplit = new DevComponents.DotNetBar.LabelItem();
            this.itemContainer1 = new DevComponents.DotNetBar.ItemContainer();
            this.btnAbout = new DevComponents.DotNetBar.ButtonItem();
            this.SuspendLayout();
            // 
            // itpMenu
            // 
            // 
            // 
            // 
            this.itpMenu.BackgroundStyle.BackColor = System.Drawing.Color.White;
            this.itpMenu.BackgroundStyle.BorderBottomWidth = 1;
            this.itpMenu.BackgroundStyle.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(157)))), ((int)(((byte)(185)))));
            this.itpMenu.BackgroundStyle.BorderLeftWidth = 1;
            this.itpMenu.BackgroundStyle.BorderRightWidth = 1;
            this.itpMenu.BackgroundStyle.BorderTopWidth = 1;
            this.itpMenu.BackgroundStyle.PaddingBottom = 1;
            this.itpMenu.BackgroundStyle.PaddingLeft = 1;
            this.itpMenu.BackgroundStyle.PaddingRight = 1;
            this.itpMenu.BackgroundStyle.PaddingTop = 1;
            this.itpMenu.Items.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.itcTopMenu,
            this.lblSplit,
            this.itemContainer1});
            this.itpMenu.ItemSpacing = 28;
            this.itpMenu.LayoutOrientation = DevComponents.DotNetBar.eOrientation.Vertical;
            this.itpMenu.Location = new System.Drawing.Point(0, 3);
            this.itpMenu.Name = "itpMenu";
            this.itpMenu.Size = new System.Drawing.Size(700, 394);
            this.itpMenu.TabIndex = 1;
            this.itpMenu.ItemClick += new System.EventHandler(this.itpMenu_ItemClick);
            // 
            // itcTopMenu
            // 
            this.itcTopMenu.ItemSpacing = 100;
            this.itcTopMenu.Name = "itcTopMenu";
            this.itcTopMenu.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnUserMgr,
            this.btnMsgMgr});
            // 
            // btnUserMgr
            // 
            this.btnUserMgr.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnUserMgr.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.usermgr;
            this.btnUserMgr.ImagePaddingHorizontal = 8;
            this.btnUserMgr.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnUserMgr.Name = "btnUserMgr";
            this.btnUserMgr.Text = "用户管理";
            // 
            // btnMsgMgr
            // 
            this.btnMsgMgr.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnMsgMgr.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.msgmgr;
            this.btnMsgMgr.ImagePaddingHorizontal = 8;
            this.btnMsgMgr.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnMsgMgr.Name = "btnMsgMgr";
            this.btnMsgMgr.Text = "系统消息";
            // 
            // lblSplit
            // 
            this.lblSplit.BorderSide = DevComponents.DotNetBar.eBorderSide.Top;
            this.lblSplit.BorderType = DevComponents.DotNetBar.eBorderType.DashLine;
            this.lblSplit.Name = "lblSplit";
            this.lblSplit.PaddingBottom = -15;
            // 
            // itemContainer1
            // 
            this.itemContainer1.Name = "itemContainer1";
            this.itemContainer1.SubItems.AddRange(new DevComponents.DotNetBar.BaseItem[] {
            this.btnAbout});
            // 
            // btnAbout
            // 
            this.btnAbout.ButtonStyle = DevComponents.DotNetBar.eButtonStyle.ImageAndText;
            this.btnAbout.Image = global::DALRETIX.InvoiceMgr.Main.Properties.Resources.about;
            this.btnAbout.ImagePaddingHorizontal = 8;
            this.btnAbout.ImagePosition = DevComponents.DotNetBar.eImagePosition.Top;
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Text = "关于";
            // 
            // UcSystemMgrPage
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Window;
            this.Controls.Add(this.itpMenu);
            this.Name = "UcSystemMgrPage";
            this.Size = new System.Drawing.Size(700, 400);
            this.ResumeLayout(false);

        }

        #endregion

        private DevComponents.DotNetBar.ItemPanel itpMenu;
        private DevComponents.DotNetBar.ItemContainer itcTopMenu;
        private DevComponents.DotNetBar.ButtonItem btnUserMgr;
        private DevComponents.DotNetBar.ButtonItem btnMsgMgr;
        private DevComponents.DotNetBar.LabelItem lblSplit;
        private DevComponents.DotNetBar.ItemContainer itemContainer1;
        private DevComponents.DotNetBar.ButtonItem btnAbout;
    }
}
