using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Xml.Serialization;
using TorbeRo.Base;

namespace TorbeRo.Client.Options
{
    [Serializable]
    public abstract class Settings : ISettings
    {
        private const string DefaultKey = "TorbeRo.Client.Options.Settings";

        private static readonly byte[] s_salt = Encoding.UTF8.GetBytes("TorbeRo settings secret");

        private static string s_keysPassword;

        private static byte[][] s_keys;

        public string Name { get; set; }

        public bool IsMultipartSupported { get; set; }

        [XmlIgnore]
        public abstract CloudType CloudType { get; }

        public static string MasterPassword { get; set; }

        public static string Encrypt(string value)
        {
            if (value == null)
            {
                return null;
            }
            using (Aes aes = Aes.Create())
            {
                byte[][] keys = GetKeys();
                aes.Key = keys[0];
                aes.GenerateIV();
                byte[] plain = Encoding.UTF8.GetBytes(value);
                using (var stream = new MemoryStream())
                {
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    using (ICryptoTransform encryptor = aes.CreateEncryptor())
                    {
                        byte[] cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                        stream.Write(cipher, 0, cipher.Length);
                    }
                    byte[] data = stream.ToArray();
                    using (var hmac = new HMACSHA256(keys[1]))
                    {
                        byte[] mac = hmac.ComputeHash(data);
                        return Convert.ToBase64String(data) + ":" + Convert.ToBase64String(mac);
                    }
                }
            }
        }

        public static string Decrypt(string value)
        {
            if (value == null)
            {
                return null;
            }
            string[] parts = value.Split(':');
            if (parts.Length != 2)
            {
                throw new CryptographicException("The value is not an encrypted secret.");
            }
            byte[] data = Convert.FromBase64String(parts[0]);
            byte[][] keys = GetKeys();
            using (var hmac = new HMACSHA256(keys[1]))
            {
                if (Convert.ToBase64String(hmac.ComputeHash(data)) != parts[1])
                {
                    throw new CryptographicException("The secret was stored under another master password.");
                }
            }
            using (Aes aes = Aes.Create())
            {
                aes.Key = keys[0];
                byte[] iv = new byte[aes.BlockSize / 8];
                Array.Copy(data, iv, iv.Length);
                aes.IV = iv;
                using (ICryptoTransform decryptor = aes.CreateDecryptor())
                {
                    return Encoding.UTF8.GetString(decryptor.TransformFinalBlock(data, iv.Length, data.Length - iv.Length));
                }
            }
        }

        private static byte[][] GetKeys()
        {
            string password = string.IsNullOrEmpty(MasterPassword) ? DefaultKey : MasterPassword;
            lock (s_salt)
            {
                if (s_keys == null || s_keysPassword != password)
                {
                    using (var derive = new Rfc2898DeriveBytes(password, s_salt, 10000))
                    {
                        s_keys = new[] { derive.GetBytes(32), derive.GetBytes(32) };
                        s_keysPassword = password;
                    }
                }
                return s_keys;
            }
        }

        public virtual bool Compare(Settings settings)
        {
            return settings != null && settings.GetType() == GetType() && settings.Name == Name;
        }

        public virtual void OnLoaded(Version settingsVersion, Version productVersion)
        {
        }

        public virtual void ClearMasterPassword()
        {
        }

        public void PopulateFrom(ISettings source)
        {
            foreach (PropertyInfo property in GetType().GetProperties())
            {
                if (property.CanRead && property.CanWrite && property.DeclaringType.IsInstanceOfType(source) && property.GetIndexParameters().Length == 0)
                {
                    property.SetValue(this, property.GetValue(source, null), null);
                }
            }
        }
    }
}
