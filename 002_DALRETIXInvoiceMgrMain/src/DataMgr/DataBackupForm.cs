/*
 * Backs up the database by compressing GInvoice.db from Common.DocumentFullPath into the chosen
 * folder as the entered name plus ".bak". The constructor fills in the default folder and a
 * timestamped name, ValidateInput rejects an empty name, and OkButtonClick writes the file.
 */
using System;
using System.IO;
using System.Diagnostics;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.DataMgr
{
    /// <summary>
    /// 系统数据备份页面
    /// </summary>
    public partial class DataBackupForm : DialogDetailForm
    {
        #region Constructor


        /// <summary>
        /// 构造函数
        /// </summary>
        public DataBackupForm()
        {
            InitializeComponent();

            base.OkButtonText = "数据备份";
            this.txtFolderName.Text = Common.BackupFullPath;
            // The yyyyMMddHHmmss format gives "Invoice_" followed by fourteen digits for year,
            // month, day, hour, minute and second.
            this.txtFileName.Text = String.Format("Invoice_{0:yyyyMMddHHmmss}",DateTime.Now);
        }

        #endregion

        #region Event

        private void lblOpenFolder_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            // 判断目录是否存在，如不存在则创建
            if (!System.IO.Directory.Exists(this.txtFolderName.Text.Trim()))
            {
                // The folder is created first so that Process.Start has an existing folder to
                // open.
                System.IO.Directory.CreateDirectory(this.txtFolderName.Text.Trim());
            }

            // 打开目录
            Process.Start(this.txtFolderName.Text.Trim());
        }

        #endregion

        #region 方法

        /// <summary>
        /// 输入验证
        /// </summary>
        /// <returns>True 验证通过！False 验证不通过！</returns>
        protected override bool ValidateInput()
        {
            // 备份文件名
            if (String.IsNullOrEmpty(this.txtFileName.Text.Trim()))
            {
                MessageBox.Show(this, "备份文件名不能为空！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Warning);
                this.txtFileName.Focus();
                return false;
            }

            return true;
        }

        /// <summary>
        /// 备份操作
        /// </summary>
        protected override void OkButtonClick()
        {
            // The source path is joined by plain concatenation, so its base folder must end with a
            // separator, and any exception shows the failure message.
            try
            {
                // 压缩文件
                Compress.CompressFile(
                    String.Format("{0}GInvoice.db", Common.DocumentFullPath), Path.Combine(this.txtFolderName.Text.Trim(), String.Format("{0}.bak", this.txtFileName.Text.Trim())));

                MessageBox.Show(this, "备份系统数据成功！", "提示",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch 
            {
                MessageBox.Show(this, "备份系统数据失败！", "提示",
                MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        #endregion
    }
}
