/*
 * Glacier connection that wraps vaults as PSVault and lets users write a region as the first path
 * segment. FixRegion rewrites that segment into the region's folder name before GetFolder and
 * GetBucketByName resolve a path. CreateBucket creates a vault in the region named by location.
 * RemoveBucket throws NotImplementedException.
 */
using System;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.PSSnapIn.Object.Connection;

namespace TorbeRo.Explorer.PSSnapIn.Object.Glacier
{
    public class CloudGlacierConnection : BaseCloudConnection
    {
        private readonly Cloud m_instance;

        internal CloudGlacierConnection(TorbeRo.Client.Options.Settings settings)
        {
            m_instance = CloudInstanceFactory.Create(settings);
        }

        protected override Cloud Instance
        {
            get
            {
                return m_instance;
            }
        }

        /// <summary>
        /// Casts the instance to AwsClient; region lookups and vault creation need that type.
        /// </summary>
        public AwsClient GetInstance()
        {
            return (AwsClient)m_instance;
        }

        public void RemoveBucket(string bucketName)
        {
            throw new NotImplementedException();
        }

        public override CloudFolder CreateBucket(string bucketName, string location)
        {
            BucketLocation loc;
            var gl = m_instance as AwsClient;
            // If the location parses as a BucketLocation, it is mapped to that region's id.
            // Otherwise the text is used directly as the region id. Enum.TryParse also accepts
            // numeric strings, so a value like "3" takes the lookup branch.
            var regionId = Enum.TryParse(location, out loc) ? gl.GetRegions()[new GlacierRegion(loc)].GetRegionId() : location;
            // The vault is created through the root cast to VaultRoot and is wrapped as a PSVault.
            var f = ((VaultRoot)((Cloud)gl).GetRoot()).CreateVault(regionId, bucketName, null);
            return CreateCloudBucketObject(f);
        }

        /// <summary>
        /// Replaces a leading region name with the region's folder name and keeps the rest of the
        /// path. For example, with "R\v\x" where R parses, the parts are ["R","v","x"] and the
        /// result is the folder name plus "\v\x". The original separators survive because Substring
        /// works on the original path. A null or empty path, or a single segment such as "R", comes
        /// back unchanged.
        /// </summary>
        public static string FixRegion(string path, AwsClient instance)
        {
            if (!string.IsNullOrEmpty(path))
            {
                // Backslashes are normalised only for splitting; the returned path keeps its
                // original separators.
                string[] parts = path.Replace('\\', '/').Split(new[] { '/' });
                if (parts.Length >= 2)
                {
                    var region = default(BucketLocation);
                    var canParse = true;
                    try
                    {
                        // Enum.Parse is case-sensitive here and throws on unknown names. The catch
                        // turns that into "not a region", so the path stays as it is.
                        region = (BucketLocation)Enum.Parse(typeof(BucketLocation), parts[0]);
                    }
                    catch
                    {
                        canParse = false;
                    }
                    if (canParse)
                    {
                        path = instance.GetRegions()[new GlacierRegion(region)].GetFolderName() + path.Substring(parts[0].Length);
                    }
                }
            }
            return path;
        }


        protected override CloudFolder CreateCloudBucketObject(StorageFolder folder)
        {
            return new PSVault(this, folder);
        }

        /// <summary>
        /// Vault folders become PSVault objects bound to this connection, and all other folders
        /// stay plain CloudFolder. PSVault calls back here for its child folders.
        /// </summary>
        internal override CloudFolder CreateCloudFolderObject(StorageFolder folder)
        {
            if (folder is IVault)
            {
                return new PSVault(this, folder);
            }
            return new CloudFolder(folder);
        }

        /// <summary>
        /// The region prefix is translated before the base class resolves the path.
        /// </summary>
        public override CloudFolder GetFolder(string path, bool skipResolve)
        {
            path = FixRegion(path, GetInstance());
            return base.GetFolder(path, skipResolve);
        }


        /// <summary>
        /// Looks the name up on the root after translating the region prefix.
        /// </summary>
        protected override StorageFolder GetBucketByName(string name)
        {
            var instance = GetInstance();
            name = FixRegion(name, instance);
            return ((Cloud)instance).GetRoot().GetFolder(name);
        }
    }
}
