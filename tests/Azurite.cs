using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>Azurite's Blob service (.ci/azurite, installed by .ci/run) in memory on a free loopback port, with its development account devstoreaccount1.</summary>
    public sealed class Azurite : IDisposable
    {
        public const string Account = "devstoreaccount1";
        public const string Key = "Eby8vdM02xNOcqFlqUwJPLlmEtlCDXJ1OUzFT50uSRZ6IFsuFq2UVErCz4I6tq/K1SZFPTOtr/KBHBeksoGMGw==";

        private readonly Process m_server;

        public Azurite()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, ".ci", "run")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            string azurite = Path.Combine(folder, ".ci", "azurite", "node_modules", ".bin", "azurite-blob");
            if (!File.Exists(azurite))
            {
                throw new FileNotFoundException("Azurite is installed by .ci/run: npm install --prefix .ci/azurite azurite@3.35.0", azurite);
            }
            Port = Moto.FreePort();
            var info = new ProcessStartInfo(azurite, "--blobHost 127.0.0.1 --blobPort " + Port + " --inMemoryPersistence --disableTelemetry --silent")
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
                        return;
                    }
                }
                catch (SocketException)
                {
                    Thread.Sleep(100);
                }
            }
            throw new TimeoutException("Azurite did not start on port " + Port);
        }

        public int Port { get; }

        /// <summary>The account's service point, as the settings' ServicePoint of a development storage account.</summary>
        public string ServicePoint => "127.0.0.1:" + Port;

        public string Url(string path)
        {
            return "http://" + ServicePoint + "/" + Account + path;
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
        }
    }
}
