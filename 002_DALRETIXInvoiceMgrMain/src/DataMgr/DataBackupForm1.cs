/*
 * Collects which kinds of records to include and which file to use, then hands both to
 * BackupRestoreForm, which performs the backup or restore. The constructor fixes the mode and sets
 * the panel title and OK text to match it. In restore mode it also hides the file-location panel.
 * FormLoad fills in the backup folder and a timestamped file name. ValidateInput requires at least
 * one ticked checkbox and a non-empty file name. OkButtonClick turns every checkbox into a flag,
 * works out the file path, shows BackupRestoreForm modally and reports its result.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevComponents.DotNetBar;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.DataMgr
{
    public partial class DataBackupForm1 : DialogDetailForm
    {
        /// <summary>
        /// Set only by the parameterized constructor; the parameterless one leaves it at the enum's
        /// default value.
        /// </summary>
        private DataOperMode DataMode { get; set; }

        public DataBackupForm1()
        {
            InitializeComponent();
        }

        public DataBackupForm1(User loginUserInfo, DataOperMode dataOperMode)
            : base(loginUserInfo)
        {
            InitializeComponent();
            this.DataMode = dataOperMode;

            this.epBackupItem.TitleText = string.Format("选择{0}的条目", dataOperMode == DataOperMode.Backup ? "备份" : "还原"); 
            OkButtonText = dataOperMode == DataOperMode.Backup ? "数据备份" : "数据还原";

            #region 还原界面特殊设定
            // Restore picks its file later through an open-file dialog, so the folder and name
            // panel is hidden and the form shrinks by that panel's height to leave no blank gap.
            if (dataOperMode == DataOperMode.Restore)
            {
                this.epBackupFileInfo.Visible = false;
                this.Height -= this.epBackupFileInfo.Height;
            }
            #endregion
        }

        protected override void FormLoad()
        {
            base.FormLoad();

            this.txtFolderName.Text = Common.BackupFullPath;
            // Only the date and time fields are replaced, so the name is Invoice_ followed by
            // fourteen digits and changes every second; ".bak" is appended in OkButtonClick, not
            // here.
            this.txtFileName.Text = DateTime.Now.ToString("Invoice_yyyyMMddHHmmss");
        }

        private void lblOpenFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // The folder is created first so Process.Start opens an existing directory rather than
            // failing on a missing path.
            if (!System.IO.Directory.Exists(this.txtFolderName.Text.Trim()))
            {
                System.IO.Directory.CreateDirectory(this.txtFolderName.Text.Trim());
            }

            System.Diagnostics.Process.Start(this.txtFolderName.Text.Trim());
        }

        protected override bool ValidateInput()
        {
            int count = 0;

            // Only direct children of epBackupItem are counted, so a checkbox placed inside a
            // nested container would be ignored.
            foreach (Control item in this.epBackupItem.Controls)
            {
                if (item is CheckBox && (item as CheckBox).Checked)
                {
                    count++;
                }
            }

            if (count == 0)
            {
                MessageBox.Show(this, string.Format("请{0}！", this.epBackupItem.TitleText), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return false;
            }

            // This check also runs in restore mode, where the panel is hidden; it passes there
            // because FormLoad always fills the name.
            if (string.IsNullOrEmpty(this.txtFileName.Text.Trim()))
            {
                MessageBox.Show(this, "备份文件名不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtFileName.Focus();
                return false;
            }

            return true;
        }

        protected override void OkButtonClick()
        {
            Dictionary<string, bool> param = new Dictionary<string, bool>();
            foreach (Control item in this.epBackupItem.Controls)
            {
                if (item is CheckBox)
                {
                    CheckBox chk = item as CheckBox;
                    // Substring(3) strips the "chk" prefix, e.g. chkInvoices gives key "Invoices".
                    // Every checkbox is added, ticked or not, and two checkboxes stripping to the
                    // same key would make Add throw.
                    param.Add(chk.Name.Substring(3), chk.Checked);
                }
            }

            string sqlFile = string.Empty;

            #region 选择sql文件存储路径
            if (DataMode == DataOperMode.Backup)
            {
                // Path.Combine adds the separator when the folder text lacks one.
                sqlFile = System.IO.Path.Combine(this.txtFolderName.Text.Trim(), string.Format("{0}.bak", this.txtFileName.Text.Trim()));
            }
            else
            {
                using (OpenFileDialog dlg = new OpenFileDialog())
                {
                    dlg.InitialDirectory = this.txtFolderName.Text.Trim();
                    dlg.RestoreDirectory = true;
                    if (dlg.ShowDialog() == DialogResult.OK)
                    {
                        sqlFile = dlg.FileName;
                    }
                    else
                    {
                        // Cancelling the picker returns without starting anything, and this dialog
                        // stays open.
                        return;
                    }
                }
            }
            #endregion

            #region 调用备份还原窗口
            using (BackupRestoreForm sqlForm = new BackupRestoreForm(this.LoginUserInfo, sqlFile, this.DataMode, param))
            {
                // Only OK and Cancel are handled; any other result shows no message and leaves the
                // dialog open.
                switch (sqlForm.ShowDialog())
                {
                    case DialogResult.OK:
                        MessageBox.Show(this, string.Format("{0}成功！", OkButtonText), "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        // Setting DialogResult closes this modal dialog; after a failure it stays
                        // open so the user can try again.
                        this.DialogResult = DialogResult.OK;
                        
                        break;
                    case DialogResult.Cancel:
                        MessageBox.Show(this, string.Format("{0}失败！", OkButtonText), "提示", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        break;
                }
            }
            #endregion
        }

        #region Windows 窗体设计器生成的代码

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

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.lblOpenFolder = new System.Windows.Forms.LinkLabel();
            this.txtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.txtFolderName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFileExtension = new DevComponents.DotNetBar.LabelX();
            this.lblFileName = new DevComponents.DotNetBar.LabelX();
            this.lblFolderName = new DevComponents.DotNetBar.LabelX();
            this.epBackupItem = new DevComponents.DotNetBar.ExpandablePanel();
            this.chkInvoices = new System.Windows.Forms.CheckBox();
            this.chkUsers = new System.Windows.Forms.CheckBox();
            this.chkMessages = new System.Windows.Forms.CheckBox();
            this.chkBasicDatas = new System.Windows.Forms.CheckBox();
            this.chkUserFields = new System.Windows.Forms.CheckBox();
            this.chkProducts = new System.Windows.Forms.CheckBox();
            this.chkCustomers = new System.Windows.Forms.CheckBox();
            this.epBackupFileInfo = new DevComponents.DotNetBar.ExpandablePanel();
            this.epBackupItem.SuspendLayout();
            this.epBackupFileInfo.SuspendLayout();
            this.SuspendLayout();
            // lblOpenFolder
            this.lblOpenFolder.AutoSize = true;
            this.lblOpenFolder.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lblOpenFolder.Location = new System.Drawing.Point(319, 49);
            this.lblOpenFolder.Name = "lblOpenFolder";
            this.lblOpenFolder.Size = new System.Drawing.Size(29, 12);
            this.lblOpenFolder.TabIndex = 11;
            this.lblOpenFolder.TabStop = true;
            this.lblOpenFolder.Text = "打开";
            this.lblOpenFolder.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lblOpenFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOpenFolder_LinkClicked);
            // txtFileName
            this.txtFileName.Border.Class = "TextBoxBorder";
            this.txtFileName.Location = new System.Drawing.Point(82, 78);
            this.txtFileName.MaxLength = 50;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(231, 21);
            this.txtFileName.TabIndex = 10;
            // txtFolderName
            this.txtFolderName.Border.Class = "TextBoxBorder";
            this.txtFolderName.Location = new System.Drawing.Point(82, 44);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.ReadOnly = true;
            this.txtFolderName.Size = new System.Drawing.Size(231, 21);
            this.txtFolderName.TabIndex = 8;
            // lblFileExtension
            this.lblFileExtension.AutoSize = true;
            this.lblFileExtension.Location = new System.Drawing.Point(314, 82);
            this.lblFileExtension.Name = "lblFileExtension";
            this.lblFileExtension.Size = new System.Drawing.Size(31, 16);
            this.lblFileExtension.TabIndex = 6;
            this.lblFileExtension.Text = ".bak";
            // lblFileName
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(10, 81);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(81, 18);
            this.lblFileName.TabIndex = 7;
            this.lblFileName.Text = "备份文件名：";
            // lblFolderName
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new System.Drawing.Point(10, 47);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(68, 18);
            this.lblFolderName.TabIndex = 5;
            this.lblFolderName.Text = "保存目录：";
            // epBackupItem
            this.epBackupItem.CanvasColor = System.Drawing.SystemColors.Control;
            this.epBackupItem.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.epBackupItem.Controls.Add(this.chkInvoices);
            this.epBackupItem.Controls.Add(this.chkUsers);
            this.epBackupItem.Controls.Add(this.chkMessages);
            this.epBackupItem.Controls.Add(this.chkBasicDatas);
            this.epBackupItem.Controls.Add(this.chkUserFields);
            this.epBackupItem.Controls.Add(this.chkProducts);
            this.epBackupItem.Controls.Add(this.chkCustomers);
            this.epBackupItem.ExpandButtonVisible = false;
            this.epBackupItem.Location = new System.Drawing.Point(18, 17);
            this.epBackupItem.Name = "epBackupItem";
            this.epBackupItem.Size = new System.Drawing.Size(361, 130);
            this.epBackupItem.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.epBackupItem.Style.BackColor1.Color = System.Drawing.Color.White;
            this.epBackupItem.Style.BackColor2.Color = System.Drawing.Color.White;
            this.epBackupItem.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epBackupItem.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.epBackupItem.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.epBackupItem.Style.GradientAngle = 90;
            this.epBackupItem.TabIndex = 14;
            this.epBackupItem.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.epBackupItem.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.epBackupItem.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.epBackupItem.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epBackupItem.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.epBackupItem.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.epBackupItem.TitleStyle.GradientAngle = 90;
            this.epBackupItem.TitleText = "选择备份的条目";
            // chkInvoices
            this.chkInvoices.AutoSize = true;
            this.chkInvoices.BackColor = System.Drawing.Color.Transparent;
            this.chkInvoices.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkInvoices.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkInvoices.Location = new System.Drawing.Point(17, 98);
            this.chkInvoices.Name = "chkInvoices";
            this.chkInvoices.Size = new System.Drawing.Size(225, 16);
            this.chkInvoices.TabIndex = 25;
            this.chkInvoices.Text = "发票信息（含发票本和已开具的发票）";
            this.chkInvoices.UseVisualStyleBackColor = false;
            // chkUsers
            this.chkUsers.AutoSize = true;
            this.chkUsers.BackColor = System.Drawing.Color.Transparent;
            this.chkUsers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkUsers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkUsers.Location = new System.Drawing.Point(17, 67);
            this.chkUsers.Name = "chkUsers";
            this.chkUsers.Size = new System.Drawing.Size(69, 16);
            this.chkUsers.TabIndex = 24;
            this.chkUsers.Text = "用户信息";
            this.chkUsers.UseVisualStyleBackColor = false;
            // chkMessages
            this.chkMessages.AutoSize = true;
            this.chkMessages.BackColor = System.Drawing.Color.Transparent;
            this.chkMessages.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkMessages.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkMessages.Location = new System.Drawing.Point(131, 67);
            this.chkMessages.Name = "chkMessages";
            this.chkMessages.Size = new System.Drawing.Size(69, 16);
            this.chkMessages.TabIndex = 27;
            this.chkMessages.Text = "系统消息";
            this.chkMessages.UseVisualStyleBackColor = false;
            // chkBasicDatas
            this.chkBasicDatas.AutoSize = true;
            this.chkBasicDatas.BackColor = System.Drawing.Color.Transparent;
            this.chkBasicDatas.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkBasicDatas.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkBasicDatas.Location = new System.Drawing.Point(245, 36);
            this.chkBasicDatas.Name = "chkBasicDatas";
            this.chkBasicDatas.Size = new System.Drawing.Size(93, 16);
            this.chkBasicDatas.TabIndex = 26;
            this.chkBasicDatas.Text = "其他基础数据";
            this.chkBasicDatas.UseVisualStyleBackColor = false;
            // chkUserFields
            this.chkUserFields.AutoSize = true;
            this.chkUserFields.BackColor = System.Drawing.Color.Transparent;
            this.chkUserFields.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkUserFields.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkUserFields.Location = new System.Drawing.Point(245, 67);
            this.chkUserFields.Name = "chkUserFields";
            this.chkUserFields.Size = new System.Drawing.Size(105, 16);
            this.chkUserFields.TabIndex = 21;
            this.chkUserFields.Text = "自定义字段、列";
            this.chkUserFields.UseVisualStyleBackColor = false;
            // chkProducts
            this.chkProducts.AutoSize = true;
            this.chkProducts.BackColor = System.Drawing.Color.Transparent;
            this.chkProducts.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkProducts.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkProducts.Location = new System.Drawing.Point(131, 36);
            this.chkProducts.Name = "chkProducts";
            this.chkProducts.Size = new System.Drawing.Size(69, 16);
            this.chkProducts.TabIndex = 23;
            this.chkProducts.Text = "商品信息";
            this.chkProducts.UseVisualStyleBackColor = false;
            // chkCustomers
            this.chkCustomers.AutoSize = true;
            this.chkCustomers.BackColor = System.Drawing.Color.Transparent;
            this.chkCustomers.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.chkCustomers.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(21)))), ((int)(((byte)(66)))), ((int)(((byte)(139)))));
            this.chkCustomers.Location = new System.Drawing.Point(17, 36);
            this.chkCustomers.Name = "chkCustomers";
            this.chkCustomers.Size = new System.Drawing.Size(69, 16);
            this.chkCustomers.TabIndex = 22;
            this.chkCustomers.Text = "客户信息";
            this.chkCustomers.UseVisualStyleBackColor = false;
            // epBackupFileInfo
            this.epBackupFileInfo.CanvasColor = System.Drawing.SystemColors.Control;
            this.epBackupFileInfo.ColorSchemeStyle = DevComponents.DotNetBar.eDotNetBarStyle.Office2007;
            this.epBackupFileInfo.Controls.Add(this.txtFileName);
            this.epBackupFileInfo.Controls.Add(this.lblFolderName);
            this.epBackupFileInfo.Controls.Add(this.lblOpenFolder);
            this.epBackupFileInfo.Controls.Add(this.lblFileName);
            this.epBackupFileInfo.Controls.Add(this.lblFileExtension);
            this.epBackupFileInfo.Controls.Add(this.txtFolderName);
            this.epBackupFileInfo.ExpandButtonVisible = false;
            this.epBackupFileInfo.Location = new System.Drawing.Point(18, 146);
            this.epBackupFileInfo.Name = "epBackupFileInfo";
            this.epBackupFileInfo.Size = new System.Drawing.Size(361, 134);
            this.epBackupFileInfo.Style.Alignment = System.Drawing.StringAlignment.Center;
            this.epBackupFileInfo.Style.BackColor1.Color = System.Drawing.Color.White;
            this.epBackupFileInfo.Style.BackColor2.Color = System.Drawing.Color.White;
            this.epBackupFileInfo.Style.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epBackupFileInfo.Style.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.BarDockedBorder;
            this.epBackupFileInfo.Style.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.ItemText;
            this.epBackupFileInfo.Style.GradientAngle = 90;
            this.epBackupFileInfo.TabIndex = 15;
            this.epBackupFileInfo.TitleStyle.Alignment = System.Drawing.StringAlignment.Center;
            this.epBackupFileInfo.TitleStyle.BackColor1.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground;
            this.epBackupFileInfo.TitleStyle.BackColor2.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBackground2;
            this.epBackupFileInfo.TitleStyle.Border = DevComponents.DotNetBar.eBorderType.SingleLine;
            this.epBackupFileInfo.TitleStyle.BorderColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelBorder;
            this.epBackupFileInfo.TitleStyle.ForeColor.ColorSchemePart = DevComponents.DotNetBar.eColorSchemePart.PanelText;
            this.epBackupFileInfo.TitleStyle.GradientAngle = 90;
            this.epBackupFileInfo.TitleText = "备份文件存储路径";
            // DataBackupForm1
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(397, 334);
            this.Controls.Add(this.epBackupFileInfo);
            this.Controls.Add(this.epBackupItem);
            this.Name = "DataBackupForm1";
            this.Text = "数据备份";
            this.Controls.SetChildIndex(this.epBackupItem, 0);
            this.Controls.SetChildIndex(this.epBackupFileInfo, 0);
            this.epBackupItem.ResumeLayout(false);
            this.epBackupItem.PerformLayout();
            this.epBackupFileInfo.ResumeLayout(false);
            this.epBackupFileInfo.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private LinkLabel lblOpenFolder;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFileName;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFolderName;
        private LabelX lblFileExtension;
        private LabelX lblFileName;
        private LabelX lblFolderName;
        /// <summary>
        /// The CheckBox children added to this panel define the keys passed to BackupRestoreForm,
        /// so a new checkbox named "chk" plus a key joins the selection without further code.
        /// </summary>
        private ExpandablePanel epBackupItem;
        private CheckBox chkInvoices;
        private CheckBox chkUsers;
        private CheckBox chkMessages;
        private CheckBox chkBasicDatas;
        private CheckBox chkUserFields;
        private CheckBox chkProducts;
        private CheckBox chkCustomers;
        private ExpandablePanel epBackupFileInfo;
    }
}
