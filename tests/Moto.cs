using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TorbeRo.Tests
{
    /// <summary>moto_server (S3, IAM) and moto_proxy (Glacier) on free loopback ports, with the two Debian packages they import linked onto PYTHONPATH.</summary>
    public sealed class Moto : IDisposable
    {
        private readonly string m_links = Path.Combine(Path.GetTempPath(), "moto-path-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_server;
        private readonly Process m_proxy;

        public Moto()
        {
            Directory.CreateDirectory(m_links);
            foreach (string package in new[] { "flask_cors", "multipart" })
            {
                Process.Start("ln", "-s /usr/lib/python3/dist-packages/" + package + " " + Path.Combine(m_links, package)).WaitForExit();
            }
            m_server = Start("moto_server", ServerPort = FreePort());
            m_proxy = Start("moto_proxy", ProxyPort = FreePort());
        }

        public int ServerPort { get; }

        public int ProxyPort { get; }

        public string Endpoint => "http://127.0.0.1:" + ServerPort;

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private Process Start(string program, int port)
        {
            var info = new ProcessStartInfo(program, "-p " + port) { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true };
            info.EnvironmentVariables["PYTHONPATH"] = m_links;
            Process process = Process.Start(info);
            process.BeginOutputReadLine();
            process.BeginErrorReadLine();
            for (int i = 0; i < 300; i++)
            {
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                    {
                        return process;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException(program + " did not start on port " + port);
        }

        public void Dispose()
        {
            m_server.Kill();
            m_proxy.Kill();
            Directory.Delete(m_links, true);
        }
    }
}
