using System;
using System.IO;
using System.Net;
using System.Windows.Forms;
using System.Xml.Linq;

namespace CALDARIO.LifeCheck
{
    /// <summary>
    /// Checks the update feed for a newer LifeCheck. The feed is XML holding the latest version and
    /// its installer's address: &lt;lifecheck&gt;&lt;version&gt;5.75.0.0&lt;/version&gt;&lt;download&gt;...&lt;/download&gt;&lt;/lifecheck&gt;.
    /// </summary>
    public static class ApplicationUpdater
    {
        /// <summary>
        /// 1: a newer version was downloaded and appToRun is its installer; 0: up to date;
        /// -1: the check failed (appToRun holds the reason) or the user declined.
        /// </summary>
        public static int CheckForUpdates(string updateUrl, out string appToRun)
        {
            appToRun = "";
            try
            {
                using (WebClient client = new WebClient())
                {
                    XElement feed = XElement.Parse(client.DownloadString(updateUrl));
                    Version latest = new Version((string)feed.Element("version"));
                    if (latest <= new Version(Application.ProductVersion))
                        return 0;

                    if (MessageBox.Show("LifeCheck " + latest + " is available. Download and install it now?", "Update Available",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                        return -1;

                    string download = (string)feed.Element("download");
                    appToRun = Path.Combine(Path.GetTempPath(), Path.GetFileName(new Uri(download).LocalPath));
                    client.DownloadFile(download, appToRun);
                    return 1;
                }
            }
            catch (Exception ex)
            {
                appToRun = ex.Message;
                return -1;
            }
        }
    }
}
