using System;
using System.Linq;
using System.Net.Http;
using TorbeRo.Client.IO;
using TorbeRo.OpenStackClient.Client;

namespace TorbeRo.Client.Command
{
    public class GetPrivateSettingsCommand
    {
        private readonly OpenStackContainerInfo m_container;

        public GetPrivateSettingsCommand(OpenStackContainerInfo container)
        {
            m_container = container;
        }

        public Exception LastError { get; private set; }

        public void Execute()
        {
            try
            {
                string read = SwiftClient.GetHeader(m_container.Client.Send(HttpMethod.Head, m_container.ContainerUrl, null, null, false), "X-Container-Read") ?? string.Empty;
                m_container.IsPublic = read.Split(',').Any(item => item.Trim() == ".r:*");
            }
            catch (Exception e)
            {
                LastError = e;
            }
        }
    }
}
