namespace DALRETIX.InvoiceMgr.Model.EventHandlers
{
    /// <summary>
    /// 用户信息更新事件
    /// </summary>
    /// <param name="userInfo"></param>
    public delegate void UserInfoUpdatedEventHandler(User userInfo);
}
