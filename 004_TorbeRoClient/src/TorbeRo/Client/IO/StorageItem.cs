using System;
using System.Collections.Generic;
using System.IO;
using TorbeRo.Client.Options;
using TorbeRo.Client.Security;

namespace TorbeRo.Client.IO
{
    public abstract class StorageItem
    {
        protected readonly Cloud m_cloud;

        protected StorageItem(Cloud cloud)
        {
            m_cloud = cloud;
        }

        public abstract ObjectType ObjectType { get; }

        public Cloud Account
        {
            get { return m_cloud; }
        }

        public abstract StorageFolder Parent { get; }

        public abstract string GetName();

        public virtual string GetDisplayName()
        {
            return GetName();
        }

        public abstract string GetFullPath();

        public abstract DateTime GetModifyDate();

        public DateTime GetDateModifiedUtc()
        {
            DateTime modified = GetModifyDate();
            return modified == DateTime.MinValue ? modified : modified.ToUniversalTime();
        }

        public virtual IDictionary<string, string> GetMetadata()
        {
            return null;
        }

        public abstract bool TryGetObject();

        public void GetObject()
        {
            if (!TryGetObject())
            {
                throw new FileNotFoundException(string.Format("'{0}' does not exist.", GetFullPath()), GetFullPath());
            }
        }

        public abstract void Delete();

        public abstract void Rename(string newName);

        public Settings GetSettings()
        {
            return m_cloud.GetSettings();
        }

        public virtual CloudClientACL GetPermissions()
        {
            throw new NotSupportedException(string.Format("'{0}' has no access control list.", GetFullPath()));
        }
    }
}
