using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>A CUPS scheduler of its own (Debian's cupsd) on a free loopback port with one raw printer, "slip", printing to /dev/null; CUPS_SERVER points this process's printing (Mono's System.Drawing.Printing, which previews only with a printer) at it.</summary>
    public sealed class CupsServer : IDisposable
    {
        private readonly string m_folder = Path.Combine(Path.GetTempPath(), "cups-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_server;

        public CupsServer()
        {
            foreach (string name in new[] { "spool", "cache", "state", "log" })
            {
                Directory.CreateDirectory(Path.Combine(m_folder, name));
            }
            int port = Moto.FreePort();
            File.WriteAllText(Path.Combine(m_folder, "cupsd.conf"), "Listen 127.0.0.1:" + port + "\nDefaultAuthType None\n<Location />\nOrder allow,deny\nAllow all\n</Location>\n" +
                "<Policy default>\n<Limit All>\nOrder allow,deny\nAllow all\n</Limit>\n</Policy>\n");
            File.WriteAllText(Path.Combine(m_folder, "cups-files.conf"), "ServerRoot " + m_folder + "\nRequestRoot " + m_folder + "/spool\nCacheDir " + m_folder + "/cache\n" +
                "StateDir " + m_folder + "/state\nErrorLog " + m_folder + "/log/error_log\nAccessLog " + m_folder + "/log/access_log\nPageLog " + m_folder + "/log/page_log\nFileDevice Yes\n");
            m_server = Process.Start(new ProcessStartInfo("cupsd", "-f -c " + m_folder + "/cupsd.conf -s " + m_folder + "/cups-files.conf") { UseShellExecute = false });
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        break;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            Process.Start(new ProcessStartInfo("lpadmin", "-h 127.0.0.1:" + port + " -p slip -E -v file:///dev/null") { UseShellExecute = false }).WaitForExit();
            Process.Start(new ProcessStartInfo("lpadmin", "-h 127.0.0.1:" + port + " -d slip") { UseShellExecute = false }).WaitForExit();
            Environment.SetEnvironmentVariable("CUPS_SERVER", "127.0.0.1:" + port);
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
            Directory.Delete(m_folder, true);
        }
    }
}
