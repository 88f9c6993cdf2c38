/*
 * Keeps a login id, a password, a remember-password flag, the last login time and a taxpayer
 * number together as one serializable record.
 */
using System;
namespace DALRETIX.InvoiceMgr.Model
{
    [Serializable]
    public class LoginState
    {
        public LoginState() { }

        /// <summary>
        /// Sets all five properties from the arguments in order without checking them. The password
        /// is kept exactly as passed.
        /// </summary>
        public LoginState(string loginId, string loginPwd, bool isRemeberPwd, DateTime lastLoginDate, string taxpayerNo)
        {
            LoginId = loginId;
            LoginPwd = loginPwd;
            IsRemeberPwd = isRemeberPwd;
            LastLoginDate = lastLoginDate;
            TaxpayerNo = taxpayerNo;
        }

        /// <summary>
        /// 登陆Id
        /// </summary>
        public string LoginId { get; set; }

        /// <summary>
        /// 登陆密码
        /// </summary>
        public string LoginPwd { get; set; }

        /// <summary>
        /// 是否记录密码
        /// </summary>
        public bool IsRemeberPwd { get; set; }

        /// <summary>
        /// 记录登录操作的时间
        /// </summary>
        public DateTime LastLoginDate { get; set; }

        /// <summary>
        ///纳税人识别号
        /// </summary>
        public string TaxpayerNo { get; set; }

    }
}
