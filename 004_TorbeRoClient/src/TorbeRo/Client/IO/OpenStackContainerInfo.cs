using System;
using System.Collections.Generic;
using System.Net.Http;

namespace TorbeRo.Client.IO
{
    public class OpenStackContainerInfo : OpenStackFolder
    {
        public OpenStackContainerInfo(ContainerSource cloud, string region, string name)
            : base(cloud, region, name, string.Empty)
        {
        }

        public bool IsPublic { get; set; }

        public override ObjectType ObjectType
        {
            get { return ObjectType.Bucket; }
        }

        public override bool TryGetObject()
        {
            return Client.Send(HttpMethod.Head, ContainerUrl, null, null, true) != null;
        }

        public override void Delete()
        {
            base.Delete();
            Client.Send(HttpMethod.Delete, ContainerUrl, null, null, false);
        }

        public override void Rename(string newName)
        {
            throw new NotSupportedException(string.Format("Container '{0}' cannot be renamed.", m_container));
        }

        public void SetPublic(bool isPublic)
        {
            var headers = new Dictionary<string, string> { { isPublic ? "X-Container-Read" : "X-Remove-Container-Read", isPublic ? ".r:*,.rlistings" : "x" } };
            Client.Send(HttpMethod.Post, ContainerUrl, null, headers, false);
            IsPublic = isPublic;
        }
    }
}
