using System;

namespace TorbeRo.Client.Options.HGST
{
    [Serializable]
    public class HGSTController
    {
        public HGSTController()
        {
        }

        public HGSTController(string endpoint)
        {
            Endpoint = endpoint;
        }

        public string Endpoint { get; set; }
    }
}
