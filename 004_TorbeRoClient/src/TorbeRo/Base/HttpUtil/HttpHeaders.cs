using System;
using System.Collections.Generic;

namespace TorbeRo.Base.HttpUtil
{
    public class HttpHeaders : Dictionary<string, HttpFileHeader>
    {
        public HttpHeaders()
            : base(StringComparer.OrdinalIgnoreCase)
        {
        }
    }
}
