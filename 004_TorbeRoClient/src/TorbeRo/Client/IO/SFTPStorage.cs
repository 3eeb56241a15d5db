using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class SFTPStorage : Cloud
    {
        public SFTPStorage(SFTPSettings settings)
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
