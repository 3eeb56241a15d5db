namespace TorbeRo.Base.HttpUtil
{
    public class HttpFileHeader
    {
        public HttpFileHeader()
        {
        }

        public HttpFileHeader(string name, string value)
            : this(name, value, false)
        {
        }

        public HttpFileHeader(string name, string value, bool system)
        {
            Name = name;
            Value = value;
            System = system;
        }

        public string Name { get; set; }

        public string Value { get; set; }

        public bool System { get; set; }
    }
}
