using System;
using System.Net;
using System.Threading;

namespace welsaVik.Net
{
    /// <summary>
    /// Asks the update server for http://host:port/version.json and hands the answer to
    /// MainForm.DoVersionCheck.
    /// </summary>
    public class AppUserAgent
    {
        private string m_Host;
        private int m_Port;
        private IWebProxy m_Proxy;

        /// <summary>
        /// A null proxy means the system's default proxy.
        /// </summary>
        public AppUserAgent(string host, int port, IWebProxy proxy)
        {
            m_Host = host;
            m_Port = port;
            m_Proxy = proxy;
        }

        /// <summary>
        /// Returns at once; the request runs on a background thread.
        /// </summary>
        public void checkNewVersion()
        {
            Thread thread = new Thread(CheckThread);
            thread.IsBackground = true;
            thread.Start();
        }

        private void CheckThread()
        {
            try
            {
                using (WebClient client = new WebClient())
                {
                    if (m_Proxy != null)
                        client.Proxy = m_Proxy;
                    string body = client.DownloadString("http://" + m_Host + ":" + m_Port + "/version.json");
                    MainForm.m_This.DoVersionCheck(body);
                }
            }
            catch (Exception)
            {
                // An unreachable server, an error answer or text that does not parse shows
                // nothing: the check is left and the program goes on. An exception left on this
                // thread would end the program.
            }
        }
    }
}
