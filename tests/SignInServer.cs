using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace TorbeRo.Tests
{
    /// <summary>The OAuth sign-in stand-in (stubs/SignIn/signin_server.py: /authorize, /token, /revoke) on a free loopback port.</summary>
    public sealed class SignInServer : IDisposable
    {
        private readonly Process m_server;

        public SignInServer()
        {
            string folder = AppDomain.CurrentDomain.BaseDirectory;
            while (!File.Exists(Path.Combine(folder, "stubs", "SignIn", "signin_server.py")))
            {
                folder = Path.GetDirectoryName(folder.TrimEnd(Path.DirectorySeparatorChar));
            }
            Port = Moto.FreePort();
            string python = File.Exists("/usr/bin/python3") ? "/usr/bin/python3" : "python3";
            m_server = Process.Start(new ProcessStartInfo(python, "\"" + Path.Combine(folder, "stubs", "SignIn", "signin_server.py") + "\" --port " + Port) { UseShellExecute = false });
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
        }

        public int Port { get; }

        public string Url(string path)
        {
            return "http://127.0.0.1:" + Port + path;
        }

        /// <summary>What a browser is sent to after the sign-in page: the Location of its redirect.</summary>
        public static string Redirect(string url)
        {
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.AllowAutoRedirect = false;
            using (var response = (HttpWebResponse)request.GetResponse())
            {
                return response.Headers["Location"];
            }
        }

        /// <summary>The status of a POST of the form fields to the stand-in.</summary>
        public HttpStatusCode Post(string path, params string[] fields)
        {
            var form = new List<string>();
            for (int i = 0; i < fields.Length; i += 2)
            {
                form.Add(fields[i] + "=" + Uri.EscapeDataString(fields[i + 1]));
            }
            var request = (HttpWebRequest)WebRequest.Create(Url(path));
            request.Method = "POST";
            request.ContentType = "application/x-www-form-urlencoded";
            byte[] body = Encoding.UTF8.GetBytes(string.Join("&", form));
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            try
            {
                using (var response = (HttpWebResponse)request.GetResponse())
                {
                    return response.StatusCode;
                }
            }
            catch (WebException e) when (e.Response != null)
            {
                return ((HttpWebResponse)e.Response).StatusCode;
            }
        }

        public void Dispose()
        {
            m_server.Kill();
            m_server.WaitForExit();
        }
    }
}
