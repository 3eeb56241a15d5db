// Stands in for the vCloud Air object storage on Google account (a GoogleVMSettings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class GoogleVMStorage : Cloud
    {
        public GoogleVMStorage(GoogleSettings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("vCloud Air object storage on Google cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("vCloud Air object storage on Google cannot be reached from this build.");
        }
    }
}
