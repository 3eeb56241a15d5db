using System;
using System.Diagnostics;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>Debian's OpenSSH sshd with internal-sftp on a free loopback port, for the local user torbero-sftp (made by .ci/run) with a new password, serving a temporary folder that user owns.</summary>
    public sealed class SftpServer : IDisposable
    {
        private readonly string m_config = Path.Combine(Path.GetTempPath(), "sshd-" + Guid.NewGuid().ToString("N"));
        private readonly Process m_process;

        public SftpServer()
        {
            Root = m_config + "-root";
            Directory.CreateDirectory(Root);
            Directory.CreateDirectory(m_config);
            Directory.CreateDirectory("/run/sshd");
            Run("chown", User + " " + Root, null);
            Run("chpasswd", null, User + ":" + Password);
            Run("ssh-keygen", "-q -t ed25519 -N \"\" -f " + m_config + "/host_key", null);
            Port = Moto.FreePort();
            File.WriteAllText(m_config + "/sshd_config", string.Join("\n",
                "Port " + Port, "ListenAddress 127.0.0.1", "HostKey " + m_config + "/host_key", "PidFile " + m_config + "/sshd.pid",
                "UsePAM no", "PasswordAuthentication yes", "KbdInteractiveAuthentication no", "PubkeyAuthentication no",
                "AllowUsers " + User, "Subsystem sftp internal-sftp", "ForceCommand internal-sftp", ""));
            var info = new ProcessStartInfo("/usr/sbin/sshd", "-D -e -f " + m_config + "/sshd_config")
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

        public string User => "torbero-sftp";

        public string Password { get; } = Guid.NewGuid().ToString("N");

        public string Server => "127.0.0.1:" + Port;

        private static void Run(string program, string arguments, string input)
        {
            var info = new ProcessStartInfo(program, arguments ?? string.Empty) { UseShellExecute = false, RedirectStandardInput = true };
            using (Process process = Process.Start(info))
            {
                process.StandardInput.Write(input ?? string.Empty);
                process.StandardInput.Close();
                process.WaitForExit();
                if (process.ExitCode != 0)
                {
                    throw new InvalidOperationException(program + " failed (" + process.ExitCode + "); the SFTP tests run as root with the user made by .ci/run");
                }
            }
        }

        public void Dispose()
        {
            m_process.Kill();
            m_process.WaitForExit(10000);
            Directory.Delete(Root, true);
            Directory.Delete(m_config, true);
        }
    }
}
