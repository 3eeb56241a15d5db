using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;

public static class ConfigContentProcessor
{
    private static readonly string[] s_passwordElements = { "AWSSecret", "Password", "ApiKey", "SharedKey", "EncryptionPassword", "DecryptionPassword", "MIVEVOPassword", "MIVEVOSettingsEncryptionPassword", "RefreshToken" };

    public static bool ValidateEmail(string email)
    {
        return Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
    }

    public static string Hash(string salt, string password)
    {
        using (var derive = new Rfc2898DeriveBytes(password, Encoding.UTF8.GetBytes(salt), 10000))
        {
            return salt + "$" + Convert.ToBase64String(derive.GetBytes(32));
        }
    }

    public static void CheckPassword(string hash, string password)
    {
        int separator = hash == null ? -1 : hash.IndexOf('$');
        if (separator < 0 || password == null || Hash(hash.Substring(0, separator), password) != hash)
        {
            throw new UnauthorizedAccessException("The master password is wrong.");
        }
    }

    public static string ConvertDateToString(DateTime date)
    {
        return date.ToUniversalTime().ToString("yyyy-MM-dd'T'HH:mm:ss'Z'", System.Globalization.CultureInfo.InvariantCulture);
    }

    public static string CreateUniqueFileName()
    {
        return Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N") + ".tmp");
    }

    public static string FormatSize(long size, int maxDecimals, int minDecimals)
    {
        return TorbeRo.Client.IO.SizeFormatter.Format(size, minDecimals, maxDecimals);
    }

    public static string UnescapeDataString(string value)
    {
        return Uri.UnescapeDataString(value);
    }

    public static string RemovePasswordsFromConfig(string config, string[] elementNames)
    {
        var names = new List<string>(elementNames ?? s_passwordElements);
        var document = new XmlDocument();
        document.LoadXml(config);
        var found = new List<XmlNode>();
        foreach (XmlNode node in document.SelectNodes("//*"))
        {
            if (names.Contains(node.LocalName))
            {
                found.Add(node);
            }
        }
        foreach (XmlNode node in found)
        {
            node.ParentNode.RemoveChild(node);
        }
        return document.OuterXml;
    }
}
