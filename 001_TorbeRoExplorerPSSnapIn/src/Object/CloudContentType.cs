/*
 * Pairs a file extension with its content type for pipeline output, plus a list type for returning
 * several pairs.
 */
using System.Collections.Generic;

namespace TorbeRo.Explorer.PSSnapIn.Object
{
    public class CloudContentType
    {
        internal CloudContentType(string extention, string type)
        {
            this.Extension = extention;
            this.Type = type;
        }

        public string Extension { get; set; }

        public string Type { get; set; }
    }

    public class CloudContentTypes : List<CloudContentType>
    {
    }
}
