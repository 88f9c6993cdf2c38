using System;

namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class User
    {
        /// <summary>
        /// 用户ID
        /// </summary>
        public string UserId { get; set; }

        /// <summary>
        /// 登陆Id
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// 登陆密码
        /// </summary>
        public string LoginPwd { get; set; }

        /// <summary>
        /// 用户名
        /// </summary>
        public string UserName { get; set; }

        /// <summary>
        /// 角色编号
        /// </summary>
        public int RoleId { get; set; }

        /// <summary>
        /// 状态
        /// </summary>
        public int State { get; set; }

        /// <summary>
        /// 备注
        /// </summary>
        public string Remark { get; set; }

        /// <summary>
        /// 当前登陆纳税人信息
        /// </summary>
        public Taxpayer TaxpayerInfo { get; set; }

        public User() { }

        public User(string userId, string loginId, string loginPwd,
                    int roleId, int state, Taxpayer taxpayerInfo)
        {
            UserId = userId;
            LoginId = loginId;
            LoginPwd = loginPwd;
            RoleId = roleId;
            State = state;
            TaxpayerInfo = taxpayerInfo;
        }
    }
}
