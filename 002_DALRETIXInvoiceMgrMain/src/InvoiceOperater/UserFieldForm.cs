/*
 * Lets the user edit the custom fields or columns of one invoice type, keeping the list box items
 * and UserFieldValueList as parallel collections in the same order. The two are matched by display
 * text through ContainsFieldName, so every FieldText must stay unique. CreateName gives new
 * entries unused names, and renaming rejects duplicates. FormLoad snapshots the incoming list, and
 * the button and text-box handlers then edit that list in place. CancelButtonClick rebuilds the
 * list from the snapshot, while OkButtonClick only closes with OK.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Main.InvoiceOperater
{
    public partial class UserFieldForm : DialogBaseForm.DialogDetailForm
    {
        #region 属性
        /// <summary>
        /// 发票类型
        /// </summary>
        private InvoiceType InvoiceTypeInfo { get; set; }

        /// <summary>
        /// Backing field for UserFieldMode; the handlers read it to choose the entry type and the
        /// count limit.
        /// </summary>
        private UserFieldMode userFieldMode;
        /// <summary>
        /// 自定义字段或列
        /// </summary>
        public UserFieldMode UserFieldMode
        {
            get { return userFieldMode; }
            set
            {
                userFieldMode = value;
                // In column mode the value label and box are hidden, since columns carry only a
                // title; this touches controls, so it must run after InitializeComponent.
                if (value == UserFieldMode.UserField)
                {
                    this.Text = "用户自定义字段";
                }
                else
                {
                    this.Text = "用户自定义列";
                    this.lblValue.Visible = false;
                    this.txtValue.Visible = false;
                }
            }
        }

        /// <summary>
        /// 自定义字段或自定义列列表
        /// </summary>
        public IList<UserFieldValue> UserFieldValueList { get; set; }


        /// <summary>
        /// Snapshot of the entries as passed in, taken in FormLoad; it stays null when the list was
        /// empty, so Cancel then leaves the list empty.
        /// </summary>
        private UserFieldValue[] UserFieldValueArray { get; set; }

        /// <summary>
        /// Titles, values and OrderIds of the snapshot entries as passed in, in the same order.
        /// </summary>
        private string[] userFieldTextSnapshot;
        private string[] userFieldValueSnapshot;
        private int[] userFieldOrderIdSnapshot;
        #endregion

        #region 构造函数
        public UserFieldForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// 创建1个新实例
        /// </summary>
        /// <param name="loginUserInfo">登录用户</param>
        /// <param name="userFieldMode">添加模式</param>
        /// <param name="invoiceTypeInfo">发票类型</param>
        public UserFieldForm(User loginUserInfo, UserFieldMode userFieldMode, InvoiceType invoiceTypeInfo)
            : base(loginUserInfo)
        {
            InitializeComponent();
            this.UserFieldValueList = new List<UserFieldValue>();
            // Set after InitializeComponent because the UserFieldMode setter changes the form text
            // and control visibility.
            this.UserFieldMode = userFieldMode;
            this.InvoiceTypeInfo = invoiceTypeInfo;
        }
        #endregion

        #region 重写基类方法
        /// <summary>
        /// 窗体加载时调用
        /// </summary>
        protected override void FormLoad()
        {
            this.PromptLabelVisible = true;
            this.PromptText = "为了不影响打印效果，建议只添加少量较重要的信息！";
            this.txtInvoiceType.Text = InvoiceTypeInfo.TypeName;
            if (UserFieldValueList != null && UserFieldValueList.Count > 0)
            {
                // CopyTo copies references, so the snapshot holds the same entry objects and lets
                // Cancel restore which entries exist and in what order; their titles, values and
                // OrderIds are kept aside so Cancel can restore them too.
                UserFieldValueArray = new UserFieldValue[UserFieldValueList.Count];
                UserFieldValueList.CopyTo(UserFieldValueArray, 0);
                userFieldTextSnapshot = UserFieldValueArray.Select(u => u.FieldText).ToArray();
                userFieldValueSnapshot = UserFieldValueArray.Select(u => u.FieldValue).ToArray();
                userFieldOrderIdSnapshot = UserFieldValueArray.Select(u => u.OrderId).ToArray();
            }
            // Runs even for an empty list, leaving the list box empty so the branch below makes
            // the boxes read-only.
            foreach (UserFieldValue userFieldValue in UserFieldValueList)
            {
                this.lstFields.Items.Add(userFieldValue.FieldText);
            }
            // Add is only available below the mode's limit, UserFieldMaxCount for fields and
            // UserColumnMaxCount for columns.
            this.btnAdd.Enabled = this.lstFields.Items.Count < (UserFieldMode == UserFieldMode.UserField ?
                Common.UserFieldMaxCount : Common.UserColumnMaxCount);
            if (lstFields.Items.Count > 0)
            {
                this.txtDisplayText.ReadOnly = false;
                this.txtValue.ReadOnly = false;
                // Selecting the first item raises SelectedIndexChanged, which fills the title and
                // value boxes.
                this.lstFields.SelectedIndex = 0;
            }
            else
            {
                this.txtDisplayText.ReadOnly = true;
                this.txtValue.ReadOnly = true;
                this.btnDel.Enabled = false;
            }
        }

        /// <summary>
        /// 确认按钮单击时调用
        /// </summary>
        protected override void OkButtonClick()
        {
            // The entries were already edited in place, so the caller reads the result from
            // UserFieldValueList.
            this.DialogResult = DialogResult.OK;
        }

        /// <summary>
        /// 取消按钮单击时调用
        /// </summary>
        protected override void CancelButtonClick()
        {
            // Clears and refills the same list object rather than replacing it, so a caller
            // holding that reference sees the restored entries.
            this.UserFieldValueList.Clear();
            if (UserFieldValueArray != null && UserFieldValueArray.Length > 0)
            {
                for (int k = 0; k < UserFieldValueArray.Length; k++)
                {
                    var item = UserFieldValueArray[k];
                    item.FieldText = userFieldTextSnapshot[k];
                    item.FieldValue = userFieldValueSnapshot[k];
                    item.OrderId = userFieldOrderIdSnapshot[k];
                    this.UserFieldValueList.Add(item);
                }
            }
            base.CancelButtonClick();
        }
        #endregion

        #region 事件
        /// <summary>
        /// 添加新字段或列
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            try
            {
                UserFieldValue newFieldValue = null;
                if (userFieldMode == UserFieldMode.UserField)
                {
                    newFieldValue = new UserFieldValue();
                    newFieldValue.FieldText = CreateName("自定义字段");
                    newFieldValue.FieldValue = "自定义字段值";
                }
                else
                {
                    // Column entries are UserColumnValue and get no FieldValue, matching the
                    // hidden value box.
                    newFieldValue = new UserColumnValue();
                    newFieldValue.FieldText = CreateName("自定义列");
                }
                newFieldValue.Id = Common.GuidString;
                // OrderId is one more than the largest existing OrderId, or 0 for the first entry,
                // so the new one sorts at the end.
                newFieldValue.OrderId = this.UserFieldValueList.Count == 0 ? 0 : this.UserFieldValueList.Max(u => u.OrderId) + 1;
                this.lstFields.Items.Add(newFieldValue.FieldText);
                // The entry must be in UserFieldValueList before the selection changes on the next
                // line, because SelectedIndexChanged looks it up by text to fill the boxes.
                this.UserFieldValueList.Add(newFieldValue);
                this.lstFields.SelectedIndex = this.lstFields.Items.Count - 1;
                this.txtDisplayText.ReadOnly = false;
                this.txtValue.ReadOnly = false;
                this.btnDel.Enabled = true;
                // Recomputed after every add, so Add turns off once the count reaches the mode's
                // limit.
                this.btnAdd.Enabled = UserFieldMode == UserFieldMode.UserField ?
                    this.lstFields.Items.Count < Common.UserFieldMaxCount :
                    this.lstFields.Items.Count < Common.UserColumnMaxCount;
            }
            catch
            {
                MessageBox.Show(this, "添加自定义信息失败！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// 删除字段或列
        /// </summary>
        private void btnDel_Click(object sender, EventArgs e)
        {
            if (this.lstFields.SelectedIndex != -1)
            {
                try
                {
                    int deleteIndex = this.lstFields.SelectedIndex;
                    // Removes from the model first; the list box selection is unchanged at that
                    // point, so SelectedIndex still names the same position for the next removal.
                    this.UserFieldValueList.RemoveAt(this.lstFields.SelectedIndex);
                    this.lstFields.Items.RemoveAt(this.lstFields.SelectedIndex);
                    if (this.lstFields.Items.Count > 0)
                    {
                        // Selects the item above the deleted one, or the new first item when the
                        // first was deleted: deleting index 2 of three selects 1, and deleting
                        // index 0 selects the old index 1, now 0.
                        this.lstFields.SelectedIndex = deleteIndex == 0 ? deleteIndex : deleteIndex - 1;
                    }
                    else
                    {
                        this.txtDisplayText.ReadOnly = true;
                        this.txtValue.ReadOnly = true;
                        this.btnUp.Enabled = this.btnDown.Enabled = this.btnDel.Enabled = false;
                    }
                    // A deletion always brings the count below the limit, so Add can be enabled
                    // again.
                    this.btnAdd.Enabled = true;
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// 选择字段或列改变时调用
        /// </summary>
        private void lstFields_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.lstFields.SelectedIndex == -1)
            {
                this.txtDisplayText.Text = "";
                this.txtValue.Text = "";
            }
            // Looks up the selected entry by its text, since the list box holds only FieldText
            // strings.
            int index = ContainsFieldName(lstFields.Text.Trim());
            if (index >= 0)
            {
                this.txtDisplayText.Text = UserFieldValueList[index].FieldText;
                this.txtValue.Text = UserFieldValueList[index].FieldValue;
            }
            // Up is off on the first item and Down on the last, which keeps the neighbour index in
            // btnUp_Click within range.
            this.btnUp.Enabled = (lstFields.SelectedIndex == 0 ? false : true);
            this.btnDown.Enabled = (lstFields.SelectedIndex == lstFields.Items.Count - 1 ? false : true);
        }

        /// <summary>
        /// 显示标题失去焦点时调用
        /// </summary>
        private void txtDisplayText_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler for both text boxes; the control's Name decides whether the
            // title or the value is saved.
            var txtBox = sender as DevComponents.DotNetBar.Controls.TextBoxX;
            int i = ContainsFieldName(this.lstFields.Text);
            if (i != -1)
            {
                if (txtBox.Name.Equals("txtDisplayText"))
                {
                    // An empty title is refused and focus returned, so the entry keeps its
                    // previous FieldText.
                    if (string.IsNullOrEmpty(txtBox.Text.Trim()))
                    {
                        MessageBox.Show(this, "显示标题不能为空！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtBox.Focus();
                        return;
                    }
                    // Leaving the title unchanged does nothing.
                    if (this.UserFieldValueList[i].FieldText.Equals(this.txtDisplayText.Text.Trim()))
                    {
                        return;
                    }
                    // A title already used by another entry is refused, keeping titles unique for
                    // the text-based lookups; x equals i only when the text matches this entry
                    // itself.
                    int x = ContainsFieldName(txtBox.Text.Trim());
                    if (x != -1 && x != i)
                    {
                        MessageBox.Show(this, "显示标题已经存在，请重新定义！", "提示", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        txtBox.Focus();
                        txtBox.SelectAll();
                        return;
                    }
                    // Writes the trimmed title to both the list box item and the model in one
                    // chained assignment so the two stay in step.
                    this.lstFields.Items[this.lstFields.SelectedIndex] = this.UserFieldValueList[i].FieldText = this.txtDisplayText.Text.Trim();
                }
                else
                {
                    // Values are stored trimmed, and unlike titles they may be empty.
                    if (this.UserFieldValueList[i].FieldValue.Equals(this.txtValue.Text.Trim()))
                    {
                        return;
                    }
                    this.UserFieldValueList[i].FieldValue = this.txtValue.Text.Trim();
                }
            }
        }

        /// <summary>
        /// 上移或下移字段或列
        /// </summary>
        private void btnUp_Click(object sender, EventArgs e)
        {
            // Handles both btnUp and btnDown; the button's Name sets the neighbour index one above
            // or one below.
            var btn = sender as DevComponents.DotNetBar.ButtonX;
            int index1 = lstFields.SelectedIndex;
            int index2 = btn.Name.Equals("btnUp") ? index1 - 1 : index1 + 1;
            int i = ContainsFieldName(lstFields.Text.Trim());
            if (i != -1)
            {
                var uf1 = UserFieldValueList[i];
                int j = ContainsFieldName(lstFields.Items[index2].ToString());
                var uf2 = UserFieldValueList[j];
                // Exchanges the OrderId values of the moved entry and its neighbour.
                int orderId = uf1.OrderId;
                uf1.OrderId = uf2.OrderId;
                uf2.OrderId = orderId;
                // Because the two are adjacent, removing at i and inserting at j swaps them: with
                // A, B, C and B moved up, i is 1 and j is 0, giving B, A, C; moved down, j is 2
                // and the result is A, C, B.
                UserFieldValueList.RemoveAt(i);
                UserFieldValueList.Insert(j, uf1);
                lstFields.Items.RemoveAt(index1);
                // The list box is changed the same way so both collections keep the same order,
                // and the moved item stays selected.
                lstFields.Items.Insert(index2, uf1.FieldText);
                lstFields.SelectedIndex = index2;
            }
        }
        #endregion

        #region 辅助方法
        /// <summary>
        /// 自定义列是否已经时存在
        /// </summary>
        private int ContainsFieldName(string fieldName)
        {
            int i = 0;
            // Linear search with an exact, case-sensitive comparison; returns the index of the
            // first entry whose FieldText matches, or -1.
            for (; i < this.UserFieldValueList.Count; i++)
            {
                if (this.UserFieldValueList[i].FieldText.Equals(fieldName))
                {
                    break;
                }
            }
            if (i < this.UserFieldValueList.Count)
            {
                return i;
            }
            return -1;
        }

        /// <summary>
        /// 如果指定名称的字段已经存在，则得到指定名称+ID组成的新的字段或列的名称
        /// </summary>
        private string CreateName(string srcName)
        {
            // Always appends a number, trying 1, 2 and so on until the name is unused: if the base
            // name plus 1 already exists, the base name plus 2 is returned.
            for (int i = 1; i > 0; i++)
            {
                if (ContainsFieldName(srcName + i) == -1)
                {
                    srcName += i;
                    break;
                }
            }
            return srcName;
        }
        #endregion
    }
}
