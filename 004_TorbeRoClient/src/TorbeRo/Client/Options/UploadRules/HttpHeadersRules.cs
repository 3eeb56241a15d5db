using System;
using System.Collections.Generic;
using TorbeRo.Base.HttpUtil;
using TorbeRo.Client.Command;

namespace TorbeRo.Client.Options.UploadRules
{
    [Serializable]
    public class HttpHeadersRules : BaseRules
    {
        public HttpHeadersRules()
        {
        }

        public HttpHeadersRules(KeepHeadersType keepHeadersType)
        {
            KeepHeadersType = keepHeadersType;
        }

        public List<HttpFileHeader> Headers { get; set; } = new List<HttpFileHeader>();

        public KeepHeadersType KeepHeadersType { get; set; }
    }
}
