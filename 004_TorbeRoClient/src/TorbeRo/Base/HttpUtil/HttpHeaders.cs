using System;
using System.Collections.Generic;
using TorbeRo.Client.Command;

namespace TorbeRo.Base.HttpUtil
{
    public class HttpHeaders : Dictionary<string, HttpFileHeader>
    {
        public HttpHeaders()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

        private KeepHeadersType m_keepHeadersType;

        public KeepHeadersType GetKeepHeadersType()
        {
            return m_keepHeadersType;
        }

        public void SetKeepHeadersType(KeepHeadersType type)
        {
            m_keepHeadersType = type;
        }
    }
}
