/*
 * Asks the update server whether a newer build of Invoice.exe exists and, if so, returns the
 * server's update details. Check gets the server address from UpdateXml.GetUpdateUrl and downloads
 * the XML manifest as a string. It then compares the manifest's LatestVersion with the version
 * stamped on the local Invoice.exe, and copies the manifest's fields into that same UpdateXml
 * instance. A null result means no update is needed or the manifest's version text is blank.
 */
using System;
using System.Xml;
using System.Net;
using System.IO;
using System.Reflection;

namespace DALRETIX.InvoiceMgr.Update
{
    public class CheckUpdate
    {
        /// <summary>
        /// 检测更新信息
        /// </summary>
        /// <returns>XmlUpdate</returns>
        public UpdateXml Check()
        {
            UpdateXml updateXml = new UpdateXml();
            string url = updateXml.GetUpdateUrl();

            try
            {
                WebRequest webReq = WebRequest.Create(url);
                string resultPackage;
                using (WebClient myWebClient = new WebClient())
                {
                    resultPackage = myWebClient.DownloadString(url);
                }

                // An empty body is turned into an exception; only WebException is caught below, so
                // this one reaches the caller.
                if (string.IsNullOrEmpty(resultPackage))
                {
                    throw new Exception();
                }

                XmlDocument doc = new XmlDocument();
                // With no resolver, DTDs or external entities in the downloaded text are not
                // fetched.
                doc.XmlResolver = null;
                doc.LoadXml(resultPackage);

                XmlNode latestVersionNode = doc.SelectSingleNode("Update/LatestVersion");
                if (string.IsNullOrEmpty(latestVersionNode.InnerText.Trim()))
                    return null;

                Version latestVersion = new Version(latestVersionNode.InnerText.Trim());
                // The relative path is resolved against the current working directory.
                Version singleWindowVersion =
                    Assembly.LoadFile(Path.GetFullPath("Invoice.exe")).GetName().Version;

                if (singleWindowVersion.CompareTo(latestVersion ) >= 0)
                    return null;//如果当前版本大于或等于要更新的版本,则无需更新

                // Only these six element names are read and others are ignored; UpdateState is not
                // set here. Non-numeric size or unparsable date text throws and propagates.
                foreach (XmlNode node in doc.DocumentElement.ChildNodes)
                {
                    switch (node.Name)
                    {
                        case "UpdateUrl":
                            updateXml.Url = node.InnerText.Trim();
                            break;
                        case "UpdateFileUrl":
                            updateXml.UpdateFileUrl = node.InnerText.Trim();
                            break;
                        case "UpdateFileSize":
                            updateXml.UpdateFileSize = Convert.ToInt32(node.InnerText.Trim());
                            break;
                        case "UpdateContent":
                            updateXml.UpdateContent = node.InnerText.Trim();
                            break;
                        case "LatestVersion":
                            updateXml.LatestVersion = node.InnerText.Trim();
                            break;
                        case "LastPublishDate":
                            updateXml.UpdateDate = Convert.ToDateTime(node.InnerText.Trim());
                            break;
                    }
                }

                return updateXml;
            }
            catch (WebException err)
            {
                throw err;
            }
        }
    }
}
