using System;

namespace TorbeRo.Client.IO
{
    public class ObjectLockRetention
    {
        public FileLockMode Mode { get; set; }

        public DateTime RetainUntilDate { get; set; }
    }
}
