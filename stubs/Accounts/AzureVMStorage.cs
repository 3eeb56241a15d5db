// Stands in for the Azure virtual machine storage account (an AzureVMSettings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class AzureVMStorage : Cloud
    {
        public AzureVMStorage(AzureVMSettings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("Azure virtual machine storage cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("Azure virtual machine storage cannot be reached from this build.");
        }
    }
}
