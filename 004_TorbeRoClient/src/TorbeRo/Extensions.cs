using System;

namespace TorbeRo
{
    public static class Extensions
    {
        public static bool In<T>(this T value, params T[] values)
        {
            return Array.IndexOf(values, value) >= 0;
        }
    }
}
