/*
 * Keeps a local record of taxpayers and logged-in accounts in a compressed XML file. The
 * constructor loads the whole file into one XmlDocument, and every other method reads or edits
 * that in-memory document; SaveLoginInfo, DeleteLoginInfo and ModifyTaxpayerInfo then write the
 * complete document back to the same path. Under LoginUsers, Taxpayers lists taxpayer numbers with
 * the most recently used first, and Users holds one element per taxpayer with that taxpayer's
 * accounts, also newest first.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml;
using DALRETIX.InvoiceMgr.Model;
using DALRETIX.InvoiceMgr.Util;

namespace DALRETIX.InvoiceMgr.Logic
{
    public class LoginUserManager
    {
        /// <summary>
        /// Shared by all methods; reads see the file as it was loaded plus this instance's own
        /// edits, not later writes made by other instances.
        /// </summary>
        private XmlDocument xml;

        private string LoginConfigFileFullPath
        {
            get
            {
                // The folder path and the file name are joined directly, so
                // Common.DocumentFullPath must already end with a separator for the file to land
                // inside that folder.
                return string.Format("{0}{1}", Common.DocumentFullPath, "Loginconfig.dat");
            }
        }

        public LoginUserManager()
        {
            xml = new XmlDocument();
            // A failure here, such as text that is not valid XML, surfaces from the constructor,
            // so a manager only exists with a loaded document.
            xml.LoadXml(Compress.DecompressStringFromFile(LoginConfigFileFullPath, Encoding.UTF8));
        }

        public void SaveLoginInfo(LoginState loginInfo)
        {
            try
            {
                // Both edits are made in memory and written together by one compress-to-file call,
                // so if either edit throws, nothing is written.
                SaveTaxpayerInfo(loginInfo);  //保存纳税人信息
                SaveUserLoginInfo(loginInfo);  //保存该纳税人下登录的账户信息
                Compress.CompressStringToFile(LoginConfigFileFullPath, xml.OuterXml, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SaveTaxpayerInfo(LoginState loginInfo)
        {
            try
            {
                // The document must already contain LoginUsers/Taxpayers, because the result is
                // used without a null check.
                XmlNode taxpayerNode = xml.SelectSingleNode("LoginUsers/Taxpayers");
                XmlNode taxpayerNoNode = taxpayerNode.SelectSingleNode(string.Format("TaxpayerNo_{0}", loginInfo.TaxpayerNo));
                if (taxpayerNoNode != null)
                {
                    // An entry that is already first is already the most recent, so nothing moves;
                    // otherwise it is removed and re-added at the front. Example: with order B, A,
                    // C, a login to A gives A, B, C, and a login to B leaves B, A, C.
                    if (taxpayerNode.FirstChild.Name.Equals(taxpayerNoNode.Name))
                    {
                        return;
                    }
                    taxpayerNode.RemoveChild(taxpayerNoNode);
                }

                taxpayerNoNode = xml.CreateNode(XmlNodeType.Element, string.Format("TaxpayerNo_{0}", loginInfo.TaxpayerNo), null);
                taxpayerNoNode.InnerText = loginInfo.TaxpayerNo;
                if (taxpayerNode.HasChildNodes)
                {
                    taxpayerNode.InsertBefore(taxpayerNoNode, taxpayerNode.FirstChild);
                }
                else
                {
                    taxpayerNode.AppendChild(taxpayerNoNode);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        private void SaveUserLoginInfo(LoginState loginInfo)
        {
            try
            {
                XmlNode loginUsersNode = xml.SelectSingleNode("LoginUsers/Users");
                // Users keeps its own per-taxpayer element, created on the first login and
                // separate from the ordering list under Taxpayers.
                XmlNode taxpayerNode = loginUsersNode.SelectSingleNode(string.Format("TaxpayerNo_{0}", loginInfo.TaxpayerNo));
                if (taxpayerNode == null)
                {
                    taxpayerNode = xml.CreateNode(XmlNodeType.Element, string.Format("TaxpayerNo_{0}", loginInfo.TaxpayerNo), null);
                    loginUsersNode.AppendChild(taxpayerNode);
                }

                XmlNode userNode = taxpayerNode.SelectSingleNode(string.Format("User_{0}", loginInfo.LoginId));
                if (userNode != null)   //如果在xml中已有该节点，则将其从xml中移除
                {
                    taxpayerNode.RemoveChild(userNode);
                }

                // Unlike the taxpayer entry, the user element is always rebuilt, because the
                // password, the flag and the date change on every login.
                userNode = xml.CreateNode(XmlNodeType.Element, string.Format("User_{0}", loginInfo.LoginId), null);                      
                XmlElement element = xml.CreateElement("LoginId");  //创建用户登录Id
                element.InnerText = loginInfo.LoginId;
                userNode.AppendChild(element);
                element = xml.CreateElement("LoginPwd");  //创建用户登录密码
                // When the password is not to be remembered, an empty string is stored, and
                // GetLoginUserList reads it back as an empty password without decrypting.
                element.InnerText = loginInfo.IsRemeberPwd ? Encryptor.Encrypt(loginInfo.LoginPwd) : "";
                userNode.AppendChild(element);
                element = xml.CreateElement("IsRemeberPwd");  //创建用户登录是否记忆密码标志
                element.InnerText = loginInfo.IsRemeberPwd.ToString();
                userNode.AppendChild(element);
                element = xml.CreateElement("LastLoginDate");   //创建用户最近登录日期
                // Stored in a fixed year-first, 24-hour format that GetLoginUserList parses back
                // with Convert.ToDateTime.
                element.InnerText = loginInfo.LastLoginDate.ToString("yyyy-MM-dd HH:mm:ss");
                userNode.AppendChild(element);

                if (taxpayerNode.HasChildNodes)  //将该用户节点添加到最前面，这样可以实现将最近登录用户置顶
                {
                    taxpayerNode.InsertBefore(userNode, taxpayerNode.FirstChild);
                }
                else
                {
                    taxpayerNode.AppendChild(userNode);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }      
        }
        /// <summary>
        /// 用户列表排序方式为：先按本地操作排序（即最新登录的账户显示在最前面，没有登录的账户没有进行排序，
        /// 所以排在后面的账号在页面上显示出来具有随机性），
        /// 本地登录过的账户排序完成后，再显示本地没有登录过的账户。
        /// </summary>
        /// <param name="allUserList"></param>
        /// <returns></returns>
        public IList<Taxpayer> GetUserList(Dictionary<string, Taxpayer> allUserList)
        {
            try
            {
                IList<Taxpayer> userList = new List<Taxpayer>();

                XmlNode node = xml.SelectSingleNode("LoginUsers/Taxpayers");                
                foreach (XmlNode n in node.ChildNodes)
                {
                    string taxpayerNo = n.InnerText;
                    // Matched entries are removed from the caller's dictionary, so after the call
                    // it holds only taxpayers never recorded here; numbers in the file that have
                    // no dictionary entry are skipped. Example: file order B, A with dictionary A,
                    // C, B gives B, A, C and leaves only C in the dictionary.
                    if (allUserList.ContainsKey(taxpayerNo))
                    {
                        userList.Add(allUserList[taxpayerNo]);
                        allUserList.Remove(taxpayerNo);
                    }
                }

                //未登录信息的纳税人按原排序放到集合
                foreach (Taxpayer t in allUserList.Values)
                {
                    userList.Add(t);
                }
                return userList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public IList<LoginState> GetLoginUserList(string taxpayerNo)
        {
            try
            {
                IList<LoginState> userList = new List<LoginState>();

                XmlNode node = xml.SelectSingleNode(string.Format("LoginUsers/Users/TaxpayerNo_{0}", taxpayerNo));
                // A taxpayer with no recorded logins yields null rather than an empty list, so
                // callers must check for null; an element that has no users yields an empty list.
                if (node == null)
                {
                    return null;
                }
                foreach (XmlNode n in node.ChildNodes)
                {
                    LoginState userinfo = new LoginState();
                    userinfo.TaxpayerNo = taxpayerNo;
                    foreach (XmlNode childNode in n.ChildNodes)
                    {
                        // Child elements are matched by name, so unknown names are ignored and a
                        // missing one leaves that property at its default.
                        switch (childNode.Name)
                        {
                            case "LoginId":  //登录Id
                                userinfo.LoginId = childNode.InnerText;
                                break;
                            case "LoginPwd":  //登录密码
                                // Only a non-empty value is decrypted, because an empty one means
                                // the password was not remembered.
                                userinfo.LoginPwd = string.IsNullOrEmpty(childNode.InnerText) ? "" : Encryptor.Decrypt(childNode.InnerText);
                                break;
                            case "IsRemeberPwd":  //是否记住密码标志
                                userinfo.IsRemeberPwd = Convert.ToBoolean(childNode.InnerText);
                                break;
                            case "LastLoginDate":  //最近登录日期
                                userinfo.LastLoginDate = Convert.ToDateTime(childNode.InnerText);
                                break;
                            default:
                                break;
                        }
                    }
                    userList.Add(userinfo);
                }
                return userList;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void DeleteLoginInfo(User userInfo)
        {
            try
            {
                // The taxpayer key comes from the user's TaxpayerInfo.RegistryNo, which must match
                // the number used when the login was saved.
                XmlNode taxpayerNode = xml.SelectSingleNode(string.Format("LoginUsers/Users/TaxpayerNo_{0}", userInfo.TaxpayerInfo.RegistryNo));
                if (taxpayerNode == null)
                {
                    return;
                }
                XmlNode userNode = taxpayerNode.SelectSingleNode(string.Format("User_{0}", userInfo.LoginId));
                // The file is rewritten only when an account was actually removed; the taxpayer's
                // entry under Taxpayers and its possibly empty Users element are kept.
                if (userNode != null)
                {
                    taxpayerNode.RemoveChild(userNode);
                    Compress.CompressStringToFile(LoginConfigFileFullPath, xml.OuterXml, Encoding.UTF8);
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public void ModifyTaxpayerInfo(string oldTaxpayerNo, Taxpayer taxpayerInfo)
        {
            try
            {
                // Replaces the old number in the Taxpayers list with the new one at the front,
                // even if the old number was not listed.
                XmlNode taxpayerNode = xml.SelectSingleNode("LoginUsers/Taxpayers");
                XmlNode taxpayerNoNode = taxpayerNode.SelectSingleNode(string.Format("TaxpayerNo_{0}", oldTaxpayerNo));
                if (taxpayerNoNode != null)
                {
                    taxpayerNode.RemoveChild(taxpayerNoNode);
                }
                taxpayerNoNode = xml.CreateNode(XmlNodeType.Element, string.Format("TaxpayerNo_{0}", taxpayerInfo.RegistryNo), null);
                taxpayerNoNode.InnerText = taxpayerInfo.RegistryNo;
                if (taxpayerNode.HasChildNodes)
                {
                    taxpayerNode.InsertBefore(taxpayerNoNode, taxpayerNode.FirstChild);
                }
                else
                {
                    taxpayerNode.AppendChild(taxpayerNoNode);
                }

                taxpayerNode = xml.SelectSingleNode("LoginUsers/Users");
                taxpayerNoNode = taxpayerNode.SelectSingleNode(string.Format("TaxpayerNo_{0}", oldTaxpayerNo));
                XmlNode newUserNode = xml.CreateNode(XmlNodeType.Element, string.Format("TaxpayerNo_{0}", taxpayerInfo.RegistryNo), null);
                // If no Users element exists for the old number, the new element is never attached
                // and only the Taxpayers change is saved.
                if (taxpayerNoNode != null)
                {
                    // AppendChild moves each node out of the old element, so FirstChild keeps
                    // advancing and the loop ends once the old element is empty; the account order
                    // is kept, and inserting before the old element keeps the taxpayer's position.
                    while (taxpayerNoNode.HasChildNodes)
                    {
                        newUserNode.AppendChild(taxpayerNoNode.FirstChild);
                    }
                    taxpayerNode.InsertBefore(newUserNode, taxpayerNoNode);
                    taxpayerNode.RemoveChild(taxpayerNoNode);
                }
                Compress.CompressStringToFile(LoginConfigFileFullPath, xml.OuterXml, Encoding.UTF8);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
    }
}
