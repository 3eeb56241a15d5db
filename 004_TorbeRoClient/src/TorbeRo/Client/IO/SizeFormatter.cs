namespace TorbeRo.Client.IO
{
    public static class SizeFormatter
    {
        private static readonly string[] s_units = { "bytes", "KB", "MB", "GB", "TB", "PB" };

        public static string Format(long size, int minDecimals, int maxDecimals)
        {
            double value = size;
            int unit = 0;
            while (value >= 1024 && unit < s_units.Length - 1)
            {
                value /= 1024;
                unit++;
            }
            string format = unit == 0 ? "0" : "0." + new string('0', minDecimals) + new string('#', maxDecimals - minDecimals);
            return value.ToString(format) + " " + s_units[unit];
        }
    }
}
