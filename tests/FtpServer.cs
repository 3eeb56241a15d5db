using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>npm ftp-srv (tests/ftp/ftp-server.js, installed by .ci/run) on a free loopback port, serving a temporary folder to one user and to anonymous, with explicit TLS on a self-signed certificate.</summary>
    public sealed class FtpServer : IDisposable
    {
        private readonly Process m_process;

        public FtpServer()
        {
            Root = Path.Combine(Path.GetTempPath(), "ftp-root-" + Guid.NewGuid().ToString("N"));
            string tls = Root + "-tls";
            Directory.CreateDirectory(Root);
            Directory.CreateDirectory(tls);
            Process.Start("openssl", "req -x509 -newkey ec -pkeyopt ec_paramgen_curve:prime256v1 -nodes -days 1 -subj /CN=127.0.0.1 -keyout " + tls + "/key.pem -out " + tls + "/cert.pem").WaitForExit();
            string script = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(script, "ftp", "ftp-server.js")))
            {
                script = Path.GetDirectoryName(script.TrimEnd('/'));
            }
            Port = Moto.FreePort();
            var info = new ProcessStartInfo("node", string.Join(" ", Path.Combine(script, "ftp", "ftp-server.js"), Port, Root, User, Password, tls + "/key.pem", tls + "/cert.pem"))
            {
                UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true
            };
            m_process = Process.Start(info);
            m_process.BeginOutputReadLine();
            m_process.BeginErrorReadLine();
            for (int i = 0; ; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", Port))
                    {
                        break;
                    }
                }
                catch (SocketException) when (i < 100)
                {
                    Thread.Sleep(100);
                }
            }
        }

        public string Root { get; }

        public int Port { get; }

        public string User => "alice";

        public string Password { get; } = Guid.NewGuid().ToString("N");

        public string Server => "127.0.0.1:" + Port;

        public void Dispose()
        {
            m_process.Kill();
            m_process.WaitForExit(10000);
            Directory.Delete(Root, true);
            Directory.Delete(Root + "-tls", true);
        }
    }
}
