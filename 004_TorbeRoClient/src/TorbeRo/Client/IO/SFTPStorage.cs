// Stands in for the SFTP account (an SFTPSettings account); its own issue brings the work through SSH.NET
// against a loopback SFTP server. Until then browsing it is not implemented.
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
