using System.IO;
using System.Text.Json;

namespace TorbeRo.S3Client.IAM
{
    public class PolicyJsonReader
    {
        public PolicyJsonReader(TextReader reader)
        {
            Root = JsonDocument.Parse(reader.ReadToEnd()).RootElement;
        }

        internal JsonElement Root { get; private set; }
    }
}
