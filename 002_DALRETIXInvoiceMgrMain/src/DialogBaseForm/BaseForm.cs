/*
 * Swaps user controls inside a host panel so that a dialog shows one child page at a time.
 * OpenChildForm and OpenChildFormNotFill drop every child that differs from the new one in type
 * name or InvoiceOperMode, and they add the new one only when no child remains. The isClear
 * overload instead reuses an open add-mode invoice page or stacks the new page on top, and it can
 * dispose the rest. New pages are named with Common.GuidString.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

using DALRETIX.InvoiceMgr.Main.UserControls;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.DialogBaseForm
{
    /// <summary>
    /// 弹出式窗口基类。
    /// </summary>
    public class BaseForm : DevComponents.DotNetBar.Office2007Form
    {
        /// <summary>
        /// 获取或设置当前操作员。
        /// </summary>
        protected User LoginUserInfo { get; set; }

        #region 打开子页
        /// <summary>
        /// 打开子页。
        /// </summary>
        /// <param name="ucControl"></param>
        /// <param name="parentPanel"></param>
        /// <returns></returns>
        protected bool OpenChildForm(UserControl ucControl, Panel parentPanel)
        {
            // Disposing a child removes it from parentPanel.Controls, so the later children shift
            // down one index. The i-- keeps the loop from skipping the child that moves into slot
            // i.
            for (int i = 0; i < parentPanel.Controls.Count; i++)
            {
                // A child is kept only when its type name and its InvoiceOperMode both equal the
                // new control's. The casts run only when the names match, because || stops at the
                // first true test.
                if (!parentPanel.Controls[i].GetType().Name.Equals(ucControl.GetType().Name)
                    || ((parentPanel.Controls[i] as UcBaseControl).InvoiceOperMode
                        != (ucControl as UcBaseControl).InvoiceOperMode))
                {
                    parentPanel.Controls[i].Dispose();
                    i--;
                }
            }
            // If a matching page survived, the new control is not added and the kept page stays
            // shown, yet the method still returns true.
            if (parentPanel.Controls.Count == 0)
            {
                ucControl.Name = Common.GuidString;
                ucControl.Dock = DockStyle.Fill;
                parentPanel.Controls.Add(ucControl);
                ucControl.BringToFront();
            }
            return true;
        }
        
        /// <summary>
        /// 打开子页。
        /// </summary>
        /// <param name="ucControl"></param>
        /// <param name="parentPanel"></param>
        /// <returns></returns>
        protected bool OpenChildForm(UserControl ucControl, Panel parentPanel, bool isClear)
        {
            // Looks for an open invoice page of the same type. A page in Add mode is brought
            // forward and false is returned, so a second add page is not opened. A page in any
            // other mode ends the search, and a new page is added anyway.
            foreach (Control control in parentPanel.Controls)
            {
                if (control.GetType().Name.Equals(ucControl.GetType().Name)
                    && control is UcInvoiceBase)
                {
                    if ((control as UcInvoiceBase).InvoiceOperMode != InvoiceOper.Add)
                        break;
                    control.BringToFront();
                    return false;
                }
            }
            ucControl.Name = Common.GuidString;
            ucControl.Dock = DockStyle.Fill;
            parentPanel.Controls.Add(ucControl);
            ucControl.BringToFront();
            if (isClear)
            {
                // With isClear, the new page is recognised by its GUID name and every other child
                // is disposed.
                for (int i = parentPanel.Controls.Count - 1; i >= 0; i--)
                {
                    if (!parentPanel.Controls[i].Name.Equals(ucControl.Name))
                        parentPanel.Controls[i].Dispose();
                }
            }
            return true;
        }
        
        /// <summary>
        /// 打开子页。
        /// </summary>
        /// <param name="ucControl"></param>
        /// <param name="parentPanel"></param>
        /// <returns></returns>
        protected bool OpenChildFormNotFill(UserControl ucControl, Control parentPanel)
        {
            for (int i = 0; i < parentPanel.Controls.Count; i++)
            {
                if (!parentPanel.Controls[i].GetType().Name.Equals(ucControl.GetType().Name)
                    || ((parentPanel.Controls[i] as UcBaseControl).InvoiceOperMode
                        != (ucControl as UcBaseControl).InvoiceOperMode))
                {
                    parentPanel.Controls[i].Dispose();
                    i--;
                }
            }
            if (parentPanel.Controls.Count == 0)
            {
                ucControl.Name = Common.GuidString;
                // Centres the control and raises it 20 pixels: in an 800 by 600 panel, a 400 by
                // 300 control lands at (200, 130).
                int x = (parentPanel.Width - ucControl.Width) / 2;
                int y = (parentPanel.Height - ucControl.Height) / 2 - 20;
                ucControl.Location = new Point(x, y);
                parentPanel.Controls.Add(ucControl);
                ucControl.BringToFront();
            }
            return true;
        }
        #endregion
    }
}
