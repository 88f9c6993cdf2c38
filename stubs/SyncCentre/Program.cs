// Stand-in for the taxpayer sync centre: keeps the taxpayers uploaded to it and serves the notices placed in a folder.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Xml;

namespace SyncCentre
{
    /// <summary>
    /// mono SyncCentre.exe http://127.0.0.1:8090/ &lt;taxpayer folder&gt; &lt;notice folder&gt;
    /// POST {url}taxpayer   stores the posted Taxpayer XML as &lt;TaxpayerId&gt;.xml in the taxpayer folder.
    /// GET {url}message?id=N  answers the notice (a Message XML file in the notice folder) with the
    ///                        highest MessageId above N, or an empty body when there is none.
    /// </summary>
    class Program
    {
        static void Main(string[] args)
        {
            Directory.CreateDirectory(args[1]);
            Directory.CreateDirectory(args[2]);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(args[0]);
            listener.Start();
            Console.WriteLine("SyncCentre listening on {0}", args[0]);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                HttpListenerRequest request = context.Request;
                string reply = "";
                try
                {
                    if (request.HttpMethod == "POST" && request.Url.AbsolutePath.EndsWith("/taxpayer"))
                    {
                        string xml = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
                        XmlDocument doc = new XmlDocument();
                        doc.LoadXml(xml);
                        File.WriteAllText(Path.Combine(args[1], doc.DocumentElement["TaxpayerId"].InnerText + ".xml"), xml);
                    }
                    else if (request.HttpMethod == "GET" && request.Url.AbsolutePath.EndsWith("/message"))
                    {
                        int newest = int.Parse(request.QueryString["id"]);
                        foreach (string file in Directory.GetFiles(args[2], "*.xml"))
                        {
                            XmlDocument doc = new XmlDocument();
                            doc.Load(file);
                            int id = int.Parse(doc.DocumentElement["MessageId"].InnerText);
                            if (id > newest)
                            {
                                newest = id;
                                reply = doc.DocumentElement.OuterXml;
                            }
                        }
                    }
                    else
                    {
                        context.Response.StatusCode = 404;
                    }
                }
                catch (Exception ex)
                {
                    context.Response.StatusCode = 400;
                    reply = ex.Message;
                }
                Console.WriteLine("{0} {1} -> {2}", request.HttpMethod, request.Url.PathAndQuery, context.Response.StatusCode);
                byte[] body = Encoding.UTF8.GetBytes(reply);
                context.Response.ContentType = "text/xml; charset=utf-8";
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            }
        }
    }
}
