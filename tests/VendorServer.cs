using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>The vendor services stand-in (stubs/VendorServices/vendor_server.py) on a free loopback port, with its own store folder.</summary>
    public sealed class VendorServer : IDisposable
    {
        private readonly Process m_server;

        public VendorServer()
            : this("99.0.0")
        {
        }

        /// <summary>A server answering <paramref name="version"/> as the newest version of the product.</summary>
        public static VendorServer WithVersion(string version)
        {
            return new VendorServer(version);
        }

        private VendorServer(string version)
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "VendorServices", "vendor_server.py")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            Port = Moto.FreePort();
            Store = Path.Combine(Path.GetTempPath(), "torbero-vendor-" + Guid.NewGuid().ToString("N"));
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            var info = new ProcessStartInfo(python, "\"" + Path.Combine(folder, "stubs", "VendorServices", "vendor_server.py") + "\" --port " + Port
                + " --store \"" + Store + "\" --version " + version + " --release-notes \"Faster uploads\"")
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            m_server = Process.Start(info);
            m_server.BeginOutputReadLine();
            m_server.BeginErrorReadLine();
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        break;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public int Port { get; }

        /// <summary>The folder where the server keeps the reports (feedback/N) and the mail it sends (mail/ADDRESS).</summary>
        public string Store { get; }

        /// <summary>The settings.list part that points the program's proxy options at this server.</summary>
        public string Proxy => "<Proxy><UseProxy>true</UseProxy><UseDefault>false</UseDefault><Address>127.0.0.1</Address><Port>" + Port + "</Port></Proxy>";

        public string MailedPassword(string address)
        {
            foreach (string line in File.ReadAllLines(Path.Combine(Store, "mail", address)))
            {
                if (line.StartsWith("Your MIVEVO password: "))
                    return line.Substring("Your MIVEVO password: ".Length);
            }
            return null;
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
            if (Directory.Exists(Store))
                Directory.Delete(Store, true);
        }
    }
}
