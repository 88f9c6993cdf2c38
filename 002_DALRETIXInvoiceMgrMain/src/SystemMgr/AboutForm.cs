/*
 * The about box opened from 系统设置: the program's name and the version of Invoice.exe, which is
 * the version the updater compares with the latest one.
 */
using System;
using System.Reflection;
using DALRETIX.InvoiceMgr.Main.DialogBaseForm;

namespace DALRETIX.InvoiceMgr.Main.SystemMgr
{
    /// <summary>
    /// 关于
    /// </summary>
    public partial class AboutForm : BaseForm
    {
        public AboutForm()
        {
            InitializeComponent();
            lblVersion.Text = string.Format(lblVersion.Text, Assembly.GetExecutingAssembly().GetName().Version);
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
