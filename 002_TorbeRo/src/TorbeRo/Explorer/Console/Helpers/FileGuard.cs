using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;

namespace TorbeRo.Explorer.Console.Helpers
{
    public static class FileGuard
    {
        private static readonly Dictionary<string, SemaphoreSlim> s_guards = new Dictionary<string, SemaphoreSlim>(StringComparer.OrdinalIgnoreCase);

        public static void CheckAndStepForHelper(string fileName, TimeSpan? timeout)
        {
            SemaphoreSlim guard = GetGuard(fileName);
            if (!guard.Wait(timeout ?? Timeout.InfiniteTimeSpan))
            {
                throw new IOException(string.Format("'{0}' is being used by another operation.", fileName));
            }
        }

        public static void StepHelper(string fileName)
        {
            SemaphoreSlim guard = GetGuard(fileName);
            if (guard.CurrentCount == 0)
            {
                guard.Release();
            }
        }

        private static SemaphoreSlim GetGuard(string fileName)
        {
            string key = Path.GetFullPath(fileName);
            lock (s_guards)
            {
                SemaphoreSlim guard;
                if (!s_guards.TryGetValue(key, out guard))
                {
                    guard = new SemaphoreSlim(1, 1);
                    s_guards.Add(key, guard);
                }
                return guard;
            }
        }
    }
}
