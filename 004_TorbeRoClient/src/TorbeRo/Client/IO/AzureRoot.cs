using System;
using System.Collections.Generic;
using System.IO;
using Azure.Storage.Blobs.Models;

namespace TorbeRo.Client.IO
{
    public class AzureRoot : AccountRoot
    {
        public AzureRoot(AzureStorage cloud)
            : base(cloud)
        {
        }

        public AzureStorage Account
        {
            get { return (AzureStorage)m_cloud; }
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var items = new List<StorageItem>();
            foreach (BlobContainerItem container in Account.GetClient().GetBlobContainers())
            {
                items.Add(new AzureContainer(Account, container.Name, container.Properties.LastModified.LocalDateTime));
            }
            return items;
        }

        public override StorageFolder CreateFolder(string name)
        {
            throw new NotSupportedException();
        }

        public override StorageFile CreateFile(string name, Stream content, DateTime modifyDate)
        {
            throw new NotSupportedException();
        }
    }
}
