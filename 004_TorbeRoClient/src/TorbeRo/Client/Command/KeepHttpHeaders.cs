using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Client.Command
{
    public class KeepHttpHeaders : HttpHeaders
    {
        public KeepHttpHeaders(KeepHeadersType type)
        {
            Type = type;
        }

        public KeepHeadersType Type { get; private set; }
    }
}
