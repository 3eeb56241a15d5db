using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class FtpStorage : Cloud
    {
        public FtpStorage(Settings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotImplementedException();
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotImplementedException();
        }
    }
}
