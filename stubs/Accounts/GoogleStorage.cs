// Stands in for the Google Cloud Storage account (a GoogleSettings account). The service cannot be reached from this machine and no
// emulator of it is served, so the account exists in the settings but its storage answers "not supported".
using System;
using System.Collections.Generic;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class GoogleStorage : Cloud
    {
        public GoogleStorage(Settings settings)
            : base(settings)
        {
        }

        public override StorageFolder GetRoot()
        {
            throw new NotSupportedException("Google Cloud Storage cannot be reached from this build.");
        }

        public IDictionary<BucketRegion, RegionDetails> GetLocations()
        {
            throw new NotSupportedException("Google Cloud Storage cannot be reached from this build.");
        }

        public override StorageFolder GetFolder(string path, bool skipResolve)
        {
            throw new NotSupportedException("Google Cloud Storage cannot be reached from this build.");
        }
    }
}
