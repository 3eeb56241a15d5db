// Stands in for the Google Drive account (a GDocsSettings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class GoogleDriveStorage : Cloud
    {
        public GoogleDriveStorage(Settings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("Google Drive cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("Google Drive cannot be reached from this build.");
        }
    }
}
