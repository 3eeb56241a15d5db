using System.Text.RegularExpressions;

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
    }
}
