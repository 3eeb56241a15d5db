/*
 * Base for connections that give cmdlets a Cloud instance and wrap its folders as CloudFolder or
 * bucket objects. Each subclass supplies Instance. The base versions of GetBucketByName and
 * CreateCloudBucketObject throw NotImplementedException, so GetBucket needs both overridden and
 * GetRootFolders needs the latter. CreateBucket returns null unless a subclass overrides it.
 */
using System;
using TorbeRo.Client.IO;

namespace TorbeRo.Explorer.PSSnapIn.Object.Connection
{
    public abstract class BaseCloudConnection
    {
        protected BaseCloudConnection()
        {
        }

        /// <summary>
        /// Every other member reaches storage through this property, so it must return a non-null
        /// Cloud.
        /// </summary>
        protected abstract Cloud Instance { get; }

        public virtual CloudFolder CreateBucket(string bucketName, string location)
        {
            return null;
        }

        /// <summary>
        /// Resolves the path on the instance and wraps the result through the overridable folder
        /// factory.
        /// </summary>
        public virtual CloudFolder GetFolder(string path, bool skipResolve)
        {
            return CreateCloudFolderObject(Instance.GetFolder(path, skipResolve));
        }

        public CloudFolder GetBucket(string name)
        {
            return CreateCloudBucketObject(GetBucketByName(name));
        }

        /// <summary>
        /// Each root-level folder is wrapped as a bucket object, in the order the root returns
        /// them.
        /// </summary>
        public CloudItemList GetRootFolders()
        {
            var list = new CloudItemList();
            foreach (StorageFolder folder in Instance.GetRoot().GetFolders())
            {
                list.Add(CreateCloudBucketObject(folder));
            }
            return list;
        }

        internal string ConnectionType
        {
            get { return Instance.ToString(); }
        }

        /// <summary>
        /// Shows the connection as the full path of the instance's root item.
        /// </summary>
        public override string ToString()
        {
            return ((StorageItem)Instance.GetRoot()).GetFullPath();
        }

        /// <summary>
        /// Overrides decide which wrapper type represents a bucket, for example CloudBucket or
        /// PSVault.
        /// </summary>
        protected virtual CloudFolder CreateCloudBucketObject(StorageFolder folder)
        {
            throw new NotImplementedException();
        }

        internal virtual CloudFolder CreateCloudFolderObject(StorageFolder folder)
        {
            return new CloudFolder(folder);
        }

        /// <summary>
        /// Overrides look up the named bucket on their own storage type.
        /// </summary>
        protected virtual StorageFolder GetBucketByName(string name)
        {
            throw new NotImplementedException();
        }

    }
}
