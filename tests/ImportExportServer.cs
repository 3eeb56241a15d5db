using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>The AWS Import/Export stand-in (stubs/ImportExport/importexport_server.py) on a free loopback port, for access key AKIAMOTO with secret key "secret"; its jobs stay Pending for ten minutes.</summary>
    public sealed class ImportExportServer : IDisposable
    {
        private readonly Process m_server;

        public ImportExportServer()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "ImportExport", "importexport_server.py")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            Port = Moto.FreePort();
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            var info = new ProcessStartInfo(python, "\"" + Path.Combine(folder, "stubs", "ImportExport", "importexport_server.py") + "\" --port " + Port + " --access-key AKIAMOTO --secret-key secret --step 600")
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
            throw new TimeoutException("the Import/Export stand-in did not start on port " + Port);
        }

        public int Port { get; }

        public string Endpoint => "http://127.0.0.1:" + Port + "/";

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
        }
    }
}
