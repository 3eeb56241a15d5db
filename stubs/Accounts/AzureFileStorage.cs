// Stands in for the Azure Files account (an AzureFileSettings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class AzureFileStorage : Cloud
    {
        public AzureFileStorage(Settings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("Azure Files cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("Azure Files cannot be reached from this build.");
        }
    }
}
