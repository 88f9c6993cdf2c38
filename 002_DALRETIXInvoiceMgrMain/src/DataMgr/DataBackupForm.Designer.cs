namespace DALRETIX.InvoiceMgr.Main.DataMgr
{
    partial class DataBackupForm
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

        private void InitializeComponent()
        {
            this.txtFileName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.lblFolderName = new DevComponents.DotNetBar.LabelX();
            this.lblOpenFolder = new System.Windows.Forms.LinkLabel();
            this.lblFileName = new DevComponents.DotNetBar.LabelX();
            this.lblFileExtension = new DevComponents.DotNetBar.LabelX();
            this.txtFolderName = new DevComponents.DotNetBar.Controls.TextBoxX();
            this.SuspendLayout();
            // 
            // txtFileName
            // 
            this.txtFileName.Border.Class = "TextBoxBorder";
            this.txtFileName.Location = new System.Drawing.Point(104, 93);
            this.txtFileName.MaxLength = 50;
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new System.Drawing.Size(231, 21);
            this.txtFileName.TabIndex = 16;
            // 
            // lblFolderName
            // 
            this.lblFolderName.AutoSize = true;
            this.lblFolderName.Location = new System.Drawing.Point(32, 43);
            this.lblFolderName.Name = "lblFolderName";
            this.lblFolderName.Size = new System.Drawing.Size(68, 18);
            this.lblFolderName.TabIndex = 12;
            this.lblFolderName.Text = "保存目录：";
            // 
            // lblOpenFolder
            // 
            this.lblOpenFolder.AutoSize = true;
            this.lblOpenFolder.LinkBehavior = System.Windows.Forms.LinkBehavior.AlwaysUnderline;
            this.lblOpenFolder.Location = new System.Drawing.Point(341, 45);
            this.lblOpenFolder.Name = "lblOpenFolder";
            this.lblOpenFolder.Size = new System.Drawing.Size(29, 12);
            this.lblOpenFolder.TabIndex = 17;
            this.lblOpenFolder.TabStop = true;
            this.lblOpenFolder.Text = "打开";
            this.lblOpenFolder.VisitedLinkColor = System.Drawing.Color.Blue;
            this.lblOpenFolder.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lblOpenFolder_LinkClicked);
            // 
            // lblFileName
            // 
            this.lblFileName.AutoSize = true;
            this.lblFileName.Location = new System.Drawing.Point(32, 96);
            this.lblFileName.Name = "lblFileName";
            this.lblFileName.Size = new System.Drawing.Size(81, 18);
            this.lblFileName.TabIndex = 14;
            this.lblFileName.Text = "备份文件名：";
            // 
            // lblFileExtension
            // 
            this.lblFileExtension.AutoSize = true;
            this.lblFileExtension.Location = new System.Drawing.Point(336, 97);
            this.lblFileExtension.Name = "lblFileExtension";
            this.lblFileExtension.Size = new System.Drawing.Size(31, 16);
            this.lblFileExtension.TabIndex = 13;
            this.lblFileExtension.Text = ".bak";
            // 
            // txtFolderName
            // 
            this.txtFolderName.Border.Class = "TextBoxBorder";
            this.txtFolderName.Location = new System.Drawing.Point(104, 40);
            this.txtFolderName.Name = "txtFolderName";
            this.txtFolderName.ReadOnly = true;
            this.txtFolderName.Size = new System.Drawing.Size(231, 21);
            this.txtFolderName.TabIndex = 15;
            // 
            // DataBackupForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(398, 197);
            this.Controls.Add(this.txtFileName);
            this.Controls.Add(this.lblFolderName);
            this.Controls.Add(this.lblOpenFolder);
            this.Controls.Add(this.lblFileName);
            this.Controls.Add(this.lblFileExtension);
            this.Controls.Add(this.txtFolderName);
            this.Name = "DataBackupForm";
            this.Text = "系统数据备份";
            this.Controls.SetChildIndex(this.txtFolderName, 0);
            this.Controls.SetChildIndex(this.lblFileExtension, 0);
            this.Controls.SetChildIndex(this.lblFileName, 0);
            this.Controls.SetChildIndex(this.lblOpenFolder, 0);
            this.Controls.SetChildIndex(this.lblFolderName, 0);
            this.Controls.SetChildIndex(this.txtFileName, 0);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private DevComponents.DotNetBar.Controls.TextBoxX txtFileName;
        private DevComponents.DotNetBar.LabelX lblFolderName;
        private System.Windows.Forms.LinkLabel lblOpenFolder;
        private DevComponents.DotNetBar.LabelX lblFileName;
        private DevComponents.DotNetBar.LabelX lblFileExtension;
        private DevComponents.DotNetBar.Controls.TextBoxX txtFolderName;
    }
}
