namespace DALRETIX.InvoiceMgr.Main.UcControls.Controls
{
    /// <summary>
    /// 录入类型
    /// </summary>
    public enum InputStyle
    {
        /// <summary>
        /// 文本
        /// </summary>
        TextInput,
        /// <summary>
        /// 下拉列表框
        /// </summary>
        CommoBox
    }
}
