using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Xunit;

namespace TorbeRo.Client.Tests
{
    /// <summary>moto_server (S3, IAM) and moto_proxy (Glacier) on free loopback ports, with the two Debian packages they import linked onto PYTHONPATH.</summary>
    public sealed class Moto : IDisposable
    {
        private readonly string m_links = Directory.CreateTempSubdirectory("moto-path").FullName;
        private readonly Process m_server;
        private readonly Process m_proxy;

        public Moto()
        {
            foreach (string package in new[] { "flask_cors", "multipart" })
            {
                File.CreateSymbolicLink(Path.Combine(m_links, package), "/usr/lib/python3/dist-packages/" + package);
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
            var info = new ProcessStartInfo(program, "-p " + port) { RedirectStandardOutput = true, RedirectStandardError = true };
            info.Environment["PYTHONPATH"] = m_links;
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
            m_server.Kill(true);
            m_proxy.Kill(true);
            Directory.Delete(m_links, true);
        }
    }

    [CollectionDefinition("PowerShell")]
    public class PowerShellCollection : ICollectionFixture<Moto>
    {
    }
}
