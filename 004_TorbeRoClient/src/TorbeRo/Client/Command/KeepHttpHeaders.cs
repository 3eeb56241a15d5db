using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Client.Command
{
    public class KeepHttpHeaders : HttpHeaders
    {
        public KeepHttpHeaders(KeepHeadersType type)
        {
            SetKeepHeadersType(type);
        }

        public KeepHeadersType Type
        {
            get { return GetKeepHeadersType(); }
        }
    }
}
