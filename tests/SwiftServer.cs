using System;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>The Swift stand-in (stubs/SwiftServer/swift_server.py: v1 auth, Keystone v2/v3, two regions) on a free loopback port, for user demo with key secret in tenant demo.</summary>
    public sealed class SwiftServer : IDisposable
    {
        private readonly Process m_server;

        public SwiftServer()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "SwiftServer", "swift_server.py")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            Port = Moto.FreePort();
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            var info = new ProcessStartInfo(python, "\"" + Path.Combine(folder, "stubs", "SwiftServer", "swift_server.py") + "\" --port " + Port + " --regions 2")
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
            var request = (HttpWebRequest)WebRequest.Create(Url("/auth/v1.0"));
            request.Headers["X-Auth-User"] = "demo";
            request.Headers["X-Auth-Key"] = "secret";
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                Token = response.Headers["X-Auth-Token"];
                Storage = response.Headers["X-Storage-Url"];
            }
        }

        public int Port { get; }

        public string Token { get; }

        /// <summary>The storage URL of RegionOne; RegionTwo's has RegionTwo in its place.</summary>
        public string Storage { get; }

        public string Url(string path)
        {
            return "http://127.0.0.1:" + Port + path;
        }

        public WebClient Client(bool signed)
        {
            var client = new WebClient();
            if (signed)
            {
                client.Headers["X-Auth-Token"] = Token;
            }
            return client;
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
        }
    }
}
