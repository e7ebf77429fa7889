/*
 * Checks that settings entered in the dialog survive saving and reading, and that the update and
 * message calls work against a local HTTP server. Settings flow from the FormSettings controls
 * through SaveValues into the static OptionsValue, SaveOptions stores them, and ReadOptions loads
 * them back after the fields are blanked. The update test serves a temp folder with a Python
 * script on a free port, fetches the version, downloads the program over itself and posts a
 * message, then checks that the server is gone.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using iDBFShow;
using iDBFShow.Forms;
using Xunit;

namespace DbfEditor.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void SettingsDialogValuesAreWrittenAndReadBack()
        {
            FormSettings form = new FormSettings(new object[] { "866 - Russian OEM", "1251 - Russian Windows" });
            form.nFontSize.Value = 11;
            form.cbCodePageHeader.SelectedIndex = 1;
            form.tProxyPass.Text = "секрет";
            // colors[6] comes back as OptionsValue.colorDate.
            form.colors[6].BackColor = System.Drawing.Color.FromArgb(255, 1, 2, 3);
            form.SaveValues();
            new Options().SaveOptions();
            // Blanking the fields proves the later values come from storage.
            OptionsValue.fontSize = OptionsValue.codePageHeaderName = OptionsValue.proxyPass = "";
            new Options().ReadOptions();
            Assert.Equal(11, Convert.ToDecimal(OptionsValue.fontSize));
            Assert.Equal("1251 - Russian Windows", OptionsValue.codePageHeaderName);
            Assert.Equal("секрет", OptionsValue.proxyPass);
            Assert.Equal(3, OptionsValue.colorDate.B);
        }

        [Fact]
        public void UpdateAndMessageThroughStandInServer()
        {
            string folder = Path.GetDirectoryName(TestTables.NewPath(""));
            string exe = typeof(Form1).Assembly.Location;
            File.WriteAllText(Path.Combine(folder, "version.txt"), "9.9.9");
            File.Copy(exe, Path.Combine(folder, Path.GetFileName(exe)));
            // Port 0 lets the system choose a free port; the listener stops so the script can bind
            // it.
            TcpListener free = new TcpListener(IPAddress.Loopback, 0);
            free.Start();
            int port = ((IPEndPoint)free.LocalEndpoint).Port;
            free.Stop();
            string script = Path.GetFullPath(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../../stubs/update_server.py"));
            Process server = Process.Start(new ProcessStartInfo("python3", script + " " + folder + " " + port) { UseShellExecute = false });
            string url = "http://127.0.0.1:" + port + "/";
            try
            {
                Version version = null;
                // Up to 50 tries, 100 ms apart, while the server starts; a WebException means it
                // is not listening yet.
                for (int i = 0; i < 50 && version == null; i++)
                {
                    try { version = iDBFShow.Helper.Update.GetServerVersion(url); }
                    catch (WebException) { Thread.Sleep(100); }
                }
                Assert.Equal(new Version(9, 9, 9), version);
                Assert.True(iDBFShow.Helper.Update.UpdateNewVersion(url));
                Assert.True(File.Exists(exe + ".old"));
                // The served file is a copy of the same assembly, so the kept .old file and the
                // new one match byte for byte.
                Assert.Equal(File.ReadAllBytes(exe + ".old"), File.ReadAllBytes(exe));

                OptionsValue.updatePath = url;
                FormRequest request = new FormRequest();
                request.version = "1.0.0";
                request.textMessage.Text = "Привет";
                Assert.True(request.Send());
                // The server stores each message as version, tab, text and newline.
                Assert.Equal("1.0.0\tПривет\n", File.ReadAllText(Path.Combine(folder, "messages.txt")));
            }
            finally
            {
                // Runs even after a failed assertion, so no server or .old file is left behind.
                server.Kill();
                File.Delete(exe + ".old");
            }
            // With the server killed, the request fails.
            Assert.Throws<WebException>(() => iDBFShow.Helper.Update.GetServerVersion(url));
        }
    }
}
