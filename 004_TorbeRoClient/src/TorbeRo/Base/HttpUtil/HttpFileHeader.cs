namespace TorbeRo.Base.HttpUtil
{
    public class HttpFileHeader
    {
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

        public string Name { get; private set; }

        public string Value { get; private set; }

        public bool System { get; private set; }
    }
}
