/*
 * Exposes an HTTP file header to PowerShell as name, value and system text. It keeps the
 * underlying header internally so commands can pass it back to the client, and CloudHeaders
 * collects several headers for output.
 */
using System.Collections.Generic;
using TorbeRo.Base.HttpUtil;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudHeader
    {
        private readonly HttpFileHeader m_header;

        internal CloudHeader(HttpFileHeader header)
        {
            m_header = header;
        }

        /// <summary>
        /// Builds a new header from a name and value, passing false as the third constructor
        /// argument.
        /// </summary>
        internal CloudHeader(string name, string value)
        {
            m_header = new HttpFileHeader(name, value, false);
        }

        public string Name
        {
            get { return m_header.Name; }
        }

        public string Value
        {
            get { return m_header.Value; }
        }

        /// <summary>
        /// Shown as the text from ToString of the header's System value, not as the raw value.
        /// </summary>
        public string System
        {
            get { return m_header.System.ToString(); }
        }

        internal HttpFileHeader Header
        {
            get
            {
                return m_header;
            }
        }
    }

    public class CloudHeaders : List<CloudHeader>
    {
    }
}
