using System;

namespace TorbeRo.Client.IO
{
    public static class SizeFormatter
    {
        private static readonly string[] s_units = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        public static string Format(long size, int minUnit, int decimals)
        {
            double value = size;
            int unit = 0;
            while ((unit < minUnit || value >= 1024) && unit < s_units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            return Math.Round(value, decimals).ToString("N" + decimals) + " " + s_units[unit];
        }
    }
}
