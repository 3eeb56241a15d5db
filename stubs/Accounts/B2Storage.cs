// Stands in for the Backblaze B2 account (a B2Settings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class B2Storage : Cloud
    {
        public B2Storage(B2Settings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("Backblaze B2 cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("Backblaze B2 cannot be reached from this build.");
        }
    }
}
