/*
 * Runs at startup before the main window. On load it finishes any earlier self-update by settling
 * leftover executables, then compares a remote version file with this build and, when the remote
 * one is newer, downloads and launches the replacement. The Next button shows the main form and
 * hides this one.
 */
using System;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace bot
{
	public partial class StartForm
	{

		private void NextButton_Click(object sender, EventArgs e)
		{
			My.MyProject.Forms.Main.Show();
			Hide();
		}

		private void StartForm_Load(object sender, EventArgs e)
		{
			// TLS 1.2 is set before any download so the HTTPS requests in CheckForUpdate can use
			// it.
			ServicePointManager.SecurityProtocol = SecurityProtocolType.Tls12;
			// Cleanup runs before the update check, so files left by the previous update are
			// settled before a new botnew.exe can be downloaded.
			Deleteoldfile();
			StartForm.CheckForUpdate();
		}

        private static bool TestInternetConnection()
        {
            bool result;
            try
            {
                using (Ping ping = new Ping())
                {
                    // The host to ping is read from the ping key in the Web section of
                    // data\Settings.ini; any exception, such as an unknown host, counts as no
                    // connection.
                    result = ping.Send(new INIManager(@"data\Settings.ini").GetPrivateString("Web", "ping", "google.com")).Status == IPStatus.Success;
                }
            }
            catch (Exception)
            {
                result = false;
            }
            return result;
        }

        public static void CheckForUpdate()
        {
            if (TestInternetConnection())
            {
                try
                {
                    using (WebClient client = new WebClient())
                    {
                        INIManager web = new INIManager(@"data\Settings.ini");
                        string latest = client.DownloadString(web.GetPrivateString("Web", "version", "https://updates.example/polbot/version.txt"));
                        // Compared as numbers; the product version may end in "+<commit>".
                        int comparison = new Version(latest.Trim()).CompareTo(new Version(Application.ProductVersion.Split('+')[0]));
                        // A positive result means the remote version is newer: remote 1.2.0
                        // against a local 1.1.5+abc gives 1 and starts the update, while equal or
                        // older versions show Up to date.
                        if (comparison > 0)
                        {
                            // The new build is saved beside the running one as botnew.exe and the
                            // running executable becomes botold.exe; Deleteoldfile on the next
                            // start removes botold.exe and renames botnew.exe to bot.exe.
                            client.DownloadFile(web.GetPrivateString("Web", "update", "https://updates.example/polbot/bot.exe"), Application.StartupPath + "\\botnew.exe");
                            My.MyProject.Computer.FileSystem.RenameFile(Application.ExecutablePath, "botold.exe");
                            MessageBox.Show("Updating Complete!");
                            System.Diagnostics.Process.Start(Application.StartupPath + "\\botnew.exe");
                            // Exiting right after starting the new executable leaves one copy
                            // running.
                            Application.Exit();
                        }
                        else
                        {
                            MessageBox.Show("Up to date!", "PolBot");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // A failed download, an unparsable version string or a failed rename is shown
                    // to the user instead of stopping startup.
                    MessageBox.Show(ex.Message, "Update Error!");
                }
            }
            else
            {
                MessageBox.Show("Internet Connection Required!", "Error");
            }
        }

        public static void Deleteoldfile()
        {
            if (File.Exists(Application.StartupPath + "/botold.exe"))
            {
                File.Delete(Application.StartupPath + "/botold.exe");
            }
            if (File.Exists(Application.StartupPath + "/botnew.exe"))
            {
                My.MyProject.Computer.FileSystem.RenameFile(Application.StartupPath + "/botnew.exe", "bot.exe");
            }
        }
    }
}
