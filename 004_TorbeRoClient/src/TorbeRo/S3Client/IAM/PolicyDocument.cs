using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;

namespace TorbeRo.S3Client.IAM
{
    public class PolicyDocument
    {
        public string Version { get; set; } = "2012-10-17";

        public List<PolicyStatement> Statements { get; set; } = new List<PolicyStatement>();

        public static PolicyDocument Parse(string json)
        {
            JsonElement root = new PolicyJsonReader(new StringReader(json)).Root;
            var document = new PolicyDocument();
            JsonElement value;
            if (root.TryGetProperty("Version", out value))
            {
                document.Version = value.GetString();
            }
            if (root.TryGetProperty("Statement", out value))
            {
                document.Statements = (value.ValueKind == JsonValueKind.Array ? value.EnumerateArray().ToList() : new List<JsonElement> { value }).Select(PolicyStatement.Parse).ToList();
            }
            return document;
        }

        public override string ToString()
        {
            using (var stream = new MemoryStream())
            {
                using (var writer = new Utf8JsonWriter(stream, new JsonWriterOptions { Indented = true }))
                {
                    writer.WriteStartObject();
                    writer.WriteString("Version", Version);
                    writer.WriteStartArray("Statement");
                    foreach (PolicyStatement statement in Statements)
                    {
                        statement.Write(writer);
                    }
                    writer.WriteEndArray();
                    writer.WriteEndObject();
                }
                return Encoding.UTF8.GetString(stream.ToArray());
            }
        }
    }
}
