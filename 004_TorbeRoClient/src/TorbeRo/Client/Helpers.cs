using System.Text.RegularExpressions;
using TorbeRo.GoogleClient.Google;

namespace TorbeRo.Client
{
    public static class Helpers
    {
        public static bool IsMatch(string name, string mask, bool caseSensitive)
        {
            if (string.IsNullOrEmpty(mask))
            {
                return true;
            }
            string pattern = "^" + Regex.Escape(mask).Replace("\\*", ".*").Replace("\\?", ".") + "$";
            return Regex.IsMatch(name, pattern, caseSensitive ? RegexOptions.None : RegexOptions.IgnoreCase);
        }

        public static string GetGoogleStorageClassDesc(GoogleStorageClasses storageClass)
        {
            switch (storageClass)
            {
                case GoogleStorageClasses.NEARLINE:
                    return "Nearline";
                case GoogleStorageClasses.COLDLINE:
                    return "Coldline";
                case GoogleStorageClasses.MULTI_REGIONAL:
                    return "Multi-Regional";
                case GoogleStorageClasses.REGIONAL:
                    return "Regional";
                case GoogleStorageClasses.DURABLE_REDUCED_AVAILABILITY:
                    return "Durable Reduced Availability";
                default:
                    return "Standard";
            }
        }
    }
}
