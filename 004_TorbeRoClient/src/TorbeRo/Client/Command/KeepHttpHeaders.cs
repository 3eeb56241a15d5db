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

        public HttpHeaders Apply(HttpHeaders existing)
        {
            var result = new HttpHeaders();
            if (Type != KeepHeadersType.None && existing != null)
            {
                foreach (HttpFileHeader header in existing.Values)
                {
                    result[header.Name] = header;
                }
            }
            foreach (HttpFileHeader header in Values)
            {
                if (Type != KeepHeadersType.Any || !result.ContainsKey(header.Name))
                {
                    result[header.Name] = header;
                }
            }
            return result;
        }
    }
}
