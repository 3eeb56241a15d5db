// Stands in for the Azure Blob storage account (an AzureSettings account); its own issue brings the work
// through Azure.Storage.Blobs against Azurite. Until then browsing it is not implemented.
using System;
using TorbeRo.Client.Options;

namespace TorbeRo.Client.IO
{
    public class AzureStorage : Cloud
    {
        public AzureStorage(Settings settings)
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
