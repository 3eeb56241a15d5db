// Stands in for the FTP account (an FtpSettings account); its own issue brings the work through FluentFTP
// against a loopback FTP server. Until then browsing it is not implemented.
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
