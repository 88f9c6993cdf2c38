namespace DALRETIX.InvoiceMgr.Model.EventHandlers
{
    /// <summary>
    /// 用户控件标题显示事件
    /// </summary>
    /// <param name="title"></param>
    public delegate void UserControlTitleEventHandler(string title);
}
