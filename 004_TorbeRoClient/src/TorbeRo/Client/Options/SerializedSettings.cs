using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;

namespace TorbeRo.Client.Options
{
    public class SerializedSettings
    {
        public SerializedSettings(Settings settings, Version version)
        {
            Settings = settings;
            Version = version;
        }

        public Settings Settings { get; private set; }

        public Version Version { get; private set; }

        public string ToEncryptedXML(string password)
        {
            var writer = new StringWriter();
            new XmlSerializer(typeof(Settings), SettingsCollection.Types).Serialize(writer, Settings);
            byte[] plain = Encoding.UTF8.GetBytes(Version + "\n" + writer);
            byte[] salt = new byte[16];
            using (RandomNumberGenerator random = RandomNumberGenerator.Create())
            {
                random.GetBytes(salt);
            }
            using (Aes aes = CreateAes(password, salt))
            using (ICryptoTransform encryptor = aes.CreateEncryptor())
            {
                byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                return Convert.ToBase64String(salt) + ":" + Convert.ToBase64String(cipher);
            }
        }

        public static SerializedSettings FromEncryptedXML(string xml, Version version, string password)
        {
            string[] parts = xml.Split(':');
            string plain;
            using (Aes aes = CreateAes(password, Convert.FromBase64String(parts[0])))
            using (ICryptoTransform decryptor = aes.CreateDecryptor())
            {
                byte[] cipher = Convert.FromBase64String(parts[1]);
                plain = Encoding.UTF8.GetString(decryptor.TransformFinalBlock(cipher, 0, cipher.Length));
            }
            int separator = plain.IndexOf('\n');
            var stored = new Version(plain.Substring(0, separator));
            var settings = (Settings)new XmlSerializer(typeof(Settings), SettingsCollection.Types).Deserialize(new StringReader(plain.Substring(separator + 1)));
            settings.OnLoaded(stored, version);
            return new SerializedSettings(settings, stored);
        }

        private static Aes CreateAes(string password, byte[] salt)
        {
            Aes aes = Aes.Create();
            using (var derive = new Rfc2898DeriveBytes(password, salt, 10000))
            {
                aes.Key = derive.GetBytes(32);
                aes.IV = derive.GetBytes(16);
            }
            return aes;
        }
    }
}
