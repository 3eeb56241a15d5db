using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Text.Json;

namespace TorbeRo.Client.IO
{
    public class GlacierVaultRoot : VaultRoot
    {
        public GlacierVaultRoot(Glacier cloud)
            : base(cloud)
        {
        }

        public override ObjectType ObjectType
        {
            get { return ObjectType.RootFolder; }
        }

        public override StorageFolder Parent
        {
            get { return null; }
        }

        public override string GetName()
        {
            return "/";
        }

        public override string GetFullPath()
        {
            return "/";
        }

        public override DateTime GetModifyDate()
        {
            return DateTime.MinValue;
        }

        public override bool TryGetObject()
        {
            return true;
        }

        public override void Delete()
        {
            throw new NotSupportedException();
        }

        public override void Rename(string newName)
        {
            throw new NotSupportedException();
        }

        protected override IEnumerable<StorageItem> LoadItems()
        {
            var glacier = (Glacier)m_cloud;
            var items = new List<StorageItem>();
            foreach (GlacierRegion region in glacier.GetRegions().Values)
            {
                string marker = null;
                do
                {
                    JsonElement list = glacier.GetClient().SendForJson(HttpMethod.Get, region.GetRegionId(), "/-/vaults" + (marker == null ? string.Empty : "?marker=" + Uri.EscapeDataString(marker)));
                    foreach (JsonElement vault in list.GetProperty("VaultList").EnumerateArray())
                    {
                        items.Add(new GlacierVault(glacier, region.GetRegionId(), vault));
                    }
                    marker = list.GetProperty("Marker").ValueKind == JsonValueKind.String ? list.GetProperty("Marker").GetString() : null;
                }
                while (marker != null);
            }
            return items;
        }

        public override StorageFolder CreateVault(string regionId, string name, object callback)
        {
            ((Glacier)m_cloud).GetClient().Send(HttpMethod.Put, regionId, "/-/vaults/" + Uri.EscapeDataString(name), null, null);
            return new GlacierVault((Glacier)m_cloud, regionId, name);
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
