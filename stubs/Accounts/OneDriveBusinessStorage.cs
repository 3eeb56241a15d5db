// Stands in for the OneDrive for Business account (a OneDriveBusinessSettings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class OneDriveBusinessStorage : Cloud
    {
        public OneDriveBusinessStorage(AzureOAuth20SettingsBase settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("OneDrive for Business cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("OneDrive for Business cannot be reached from this build.");
        }
    }
}
