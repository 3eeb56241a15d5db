using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Serialization;
using TorbeRo.Base.Options;

namespace TorbeRo.Base
{
    public class HttpHeadersSettings
    {
        private static readonly string[][] s_systemHeaders =
        {
            new[] { "Cache-Control", "no-cache", "no-store", "max-age=3600", "max-age=86400", "public", "private" },
            new[] { "Content-Type", "text/plain", "text/html", "text/css", "application/javascript", "application/json", "image/png", "image/jpeg", "application/octet-stream" },
            new[] { "Content-Disposition", "inline", "attachment" },
            new[] { "Content-Encoding", "gzip", "deflate", "identity" },
            new[] { "Content-Language", "en", "de", "fr", "es" },
            new[] { "Expires" },
            new[] { "x-amz-website-redirect-location" }
        };

        private readonly object m_lock = new object();
        private List<HeaderSettings> m_userHeaders;

        public List<HeaderSettings> GetHeadersThreadSafe()
        {
            lock (m_lock)
            {
                var result = new List<HeaderSettings>();
                foreach (string[] header in s_systemHeaders)
                {
                    var settings = new HeaderSettings { Name = header[0], IsSystem = true };
                    settings.Values.AddRange(header);
                    settings.Values.RemoveAt(0);
                    result.Add(settings);
                }
                result.AddRange(GetUserHeaders());
                return result;
            }
        }

        public bool Contains(HeaderSettings header)
        {
            return GetHeadersThreadSafe().Exists(item => string.Equals(item.Name, header.Name, StringComparison.OrdinalIgnoreCase));
        }

        public void SaveWithoutNotification(HeaderSettings header)
        {
            lock (m_lock)
            {
                DeleteWithoutNotification(header);
                GetUserHeaders().Add(header);
            }
        }

        public void DeleteWithoutNotification(HeaderSettings header)
        {
            lock (m_lock)
            {
                GetUserHeaders().RemoveAll(item => string.Equals(item.Name, header.Name, StringComparison.OrdinalIgnoreCase));
            }
        }

        public void ResetHeaders()
        {
            lock (m_lock)
            {
                GetUserHeaders().Clear();
            }
        }

        public void Save()
        {
            lock (m_lock)
            {
                using (var stream = File.Create(UserFolder.GetFile("headers.list")))
                {
                    new XmlSerializer(typeof(List<HeaderSettings>)).Serialize(stream, GetUserHeaders());
                }
            }
        }

        private List<HeaderSettings> GetUserHeaders()
        {
            if (m_userHeaders == null)
            {
                string file = UserFolder.GetFile("headers.list");
                m_userHeaders = new List<HeaderSettings>();
                if (File.Exists(file))
                {
                    using (var stream = File.OpenRead(file))
                    {
                        m_userHeaders = (List<HeaderSettings>)new XmlSerializer(typeof(List<HeaderSettings>)).Deserialize(stream);
                    }
                }
            }
            return m_userHeaders;
        }
    }
}
