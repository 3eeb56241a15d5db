using System;
using System.IO;
using System.Xml.Serialization;
using TorbeRo.Client.Options;

namespace TorbeRo.Base.Options
{
    [Serializable]
    public class ProxyOptions
    {
        private static ProxyOptions s_instance;

        public static ProxyOptions Instance
        {
            get
            {
                if (s_instance == null)
                {
                    string file = UserFolder.GetFile("proxy.xml");
                    if (File.Exists(file))
                    {
                        using (var stream = File.OpenRead(file))
                        {
                            s_instance = (ProxyOptions)new XmlSerializer(typeof(ProxyOptions)).Deserialize(stream);
                        }
                    }
                    else
                    {
                        s_instance = new ProxyOptions();
                    }
                }
                return s_instance;
            }
        }

        public bool UseProxy { get; set; }

        public bool UseIEProxy { get; set; }

        public string ProxyAddress { get; set; }

        public int ProxyPort { get; set; } = 80;

        public bool UseCredentials { get; set; }

        public string UserName { get; set; }

        [XmlIgnore]
        public string Password { get; set; }

        [XmlElement("Password")]
        public string PasswordEncrypted
        {
            get { return Settings.Encrypt(Password); }
            set
            {
                try
                {
                    Password = Settings.Decrypt(value);
                }
                catch
                {
                    Password = value;
                }
            }
        }

        public string Domain { get; set; }

        public void SaveOptions()
        {
            using (var stream = File.Create(UserFolder.GetFile("proxy.xml")))
            {
                new XmlSerializer(typeof(ProxyOptions)).Serialize(stream, this);
            }
        }
    }
}
