/*
 * The notice pop-up that MainForm slides up from its bottom right corner. It stores the downloaded
 * notice unless the taxpayer already has one with that number, so the next download asks for newer
 * notices only and the notice list shows it, then shows the notice's title, date and content.
 * Closing it raises OnFormCloseing, on which MainForm removes and disposes it.
 */
using System;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Logic;
using DALRETIX.InvoiceMgr.Util;
using Message = DALRETIX.InvoiceMgr.Model.Message;

namespace DALRETIX.InvoiceMgr.Main.UcControls
{
    /// <summary>
    /// 消息提示
    /// </summary>
    public partial class UcMessageControl : UserControl
    {
        /// <summary>
        /// 关闭事件的处理方法
        /// </summary>
        public delegate void FormCloseingEventHandler(object sender);

        /// <summary>
        /// 关闭时触发
        /// </summary>
        public event FormCloseingEventHandler OnFormCloseing;

        /// <summary>
        /// 是否正在关闭
        /// </summary>
        public bool IsFormCloseing { get; set; }

        public UcMessageControl(Message messageInfo)
        {
            InitializeComponent();
            // 保存下载的消息
            MessageManager messageManager = new MessageManager();
            if (!messageManager.Exists(messageInfo))
            {
                messageInfo.Id = Common.GuidString;
                messageManager.Insert(messageInfo);
            }
            lblTitle.Text = messageInfo.Title;
            lblPublishDate.Text = string.Format("{0:yyyy-MM-dd}", messageInfo.PublishDate);
            txtContent.Text = messageInfo.Content;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            IsFormCloseing = true;
            if (OnFormCloseing != null)
            {
                OnFormCloseing(this);
            }
        }
    }
}
