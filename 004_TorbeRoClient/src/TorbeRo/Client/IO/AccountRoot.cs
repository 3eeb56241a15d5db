using System;

namespace TorbeRo.Client.IO
{
    public abstract class AccountRoot : StorageFolder
    {
        protected AccountRoot(Cloud cloud)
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
    }
}
