using System;
using System.Collections.Generic;

namespace TorbeRo.Base.HttpUtil
{
    public class HttpHeaders : Dictionary<string, HttpFileHeader>
    {
        private KeepHeadersType m_keepHeadersType;

        public HttpHeaders()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }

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
