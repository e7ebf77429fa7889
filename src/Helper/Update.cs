/*
 * Checks a web folder for a newer program version and replaces the running executable with the
 * downloaded copy. GetServerVersion and UpdateNewVersion both get their client from CreateClient,
 * which applies the proxy settings, and their folder from UpdatePath. CheckNewVersion returns true
 * only when a newer version exists and the user agrees, after which the caller can run
 * UpdateNewVersion.
 */
using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Windows.Forms;

namespace iDBFShow.Helper
{
    /// <summary>
    /// Обновление программы с сервера обновлений (UpdatePath): version.txt - номер новой версии,
    /// DbfEditor.exe - файл программы
    /// </summary>
    public static class Update
    {
        /// <summary>
        /// Клиент с прокси из настроек
        /// </summary>
        public static WebClient CreateClient()
        {
            WebClient client = new WebClient();
            if (OptionsValue.useProxy == "yes")
            {
                // The port text goes through Convert.ToInt32, so a non-numeric port throws here
                // and ends up in the caller's catch block.
                WebProxy proxy = new WebProxy(OptionsValue.addressProxy, Convert.ToInt32(OptionsValue.portProxy));
                if (OptionsValue.useProxyLogin == "yes") proxy.Credentials = new NetworkCredential(OptionsValue.proxyLogin, OptionsValue.proxyPass);
                client.Proxy = proxy;
            }
            return client;
        }

        static string UpdatePath(string path)
        {
            // An empty argument falls back to the stored update path. A trailing slash is added at
            // most once, so "upd" and "upd/" both give "upd/".
            if (path == "") path = OptionsValue.updatePath;
            return path.EndsWith("/") ? path : path + "/";
        }

        /// <summary>
        /// Номер последней версии на сервере
        /// </summary>
        public static Version GetServerVersion(string path)
        {
            // The text is trimmed so that a trailing newline in version.txt does not break Version
            // parsing.
            return new Version(CreateClient().DownloadString(UpdatePath(path) + "version.txt").Trim());
        }

        /// <summary>
        /// Есть ли новая версия; если есть - спросить, обновлять ли
        /// </summary>
        public static bool CheckNewVersion(string path)
        {
            try
            {
                Version version = GetServerVersion(path);
                // An equal version counts as no update; only a strictly newer one prompts the
                // user.
                if (version <= Assembly.GetExecutingAssembly().GetName().Version)
                {
                    MessageBox.Show("Новых версий нет", "Обновление");
                    return false;
                }
                return MessageBox.Show("Доступна новая версия " + version + ". Обновить программу?", "Обновление", MessageBoxButtons.YesNo) == DialogResult.Yes;
            }
            catch (Exception ex)
            {
                MessageBox.Show("Не удалось проверить обновление: " + ex.Message, "Обновление");
                return false;
            }
        }

        /// <summary>
        /// Скачать новую версию и поставить её на место запущенной (старая переименовывается в .old)
        /// </summary>
        public static bool UpdateNewVersion(string path)
        {
            string exe = Assembly.GetExecutingAssembly().Location;
            try
            {
                // The server file has the same name as the running executable and is saved next to
                // it with .new appended.
                CreateClient().DownloadFile(UpdatePath(path) + Path.GetFileName(exe), exe + ".new");
                // Any earlier .old file is removed first, because File.Move fails when the target
                // exists. The running file is moved aside rather than overwritten.
                if (File.Exists(exe + ".old")) File.Delete(exe + ".old");
                File.Move(exe, exe + ".old");
                File.Move(exe + ".new", exe);
                return true;
            }
            catch (Exception ex)
            {
                // Removes the .new file left by the failed attempt, if there is one.
                if (File.Exists(exe + ".new")) File.Delete(exe + ".new");
                MessageBox.Show("Не удалось обновить программу: " + ex.Message, "Обновление");
                return false;
            }
        }
    }
}
