using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;

namespace TorbeRo.S3Client.IAM
{
    public class PolicyStatement
    {
        public string Sid { get; set; }

        public StatementEffect Effect { get; set; }

        public List<string> Action { get; set; }

        public List<string> NotAction { get; set; }

        public List<string> Resource { get; set; }

        public PrincipalSet Principal { get; set; }

        public ConditionBlock2 Condition { get; set; }

        public static PolicyStatement Parse(PolicyJsonReader reader)
        {
            return Parse(reader.Root);
        }

        internal static PolicyStatement Parse(JsonElement element)
        {
            var statement = new PolicyStatement { Action = Strings(element, "Action"), NotAction = Strings(element, "NotAction"), Resource = Strings(element, "Resource") };
            JsonElement value;
            if (element.TryGetProperty("Sid", out value))
            {
                statement.Sid = value.GetString();
            }
            if (element.TryGetProperty("Effect", out value))
            {
                statement.Effect = (StatementEffect)Enum.Parse(typeof(StatementEffect), value.GetString(), true);
            }
            if (element.TryGetProperty("Principal", out value))
            {
                List<string> all = value.ValueKind == JsonValueKind.Object ? value.EnumerateObject().SelectMany(p => Strings(p.Value)).ToList() : Strings(value);
                statement.Principal = new PrincipalSet { AccountArns = all.Where(ArnValidator.IsAccountArn).ToList(), Identifiers = all.Where(p => !ArnValidator.IsAccountArn(p)).ToList() };
            }
            if (element.TryGetProperty("Condition", out value))
            {
                statement.Condition = new ConditionBlock2
                {
                    Operators = value.EnumerateObject().Select(op => new ConditionBlock
                    {
                        OperatorName = op.Name,
                        Entries = op.Value.EnumerateObject().Select(key => new ConditionEntry { Pattern = key.Name, Values = Strings(key.Value).Cast<object>().ToList() }).ToList()
                    }).ToList()
                };
            }
            return statement;
        }

        internal void Write(Utf8JsonWriter writer)
        {
            writer.WriteStartObject();
            if (!string.IsNullOrEmpty(Sid))
            {
                writer.WriteString("Sid", Sid);
            }
            writer.WriteString("Effect", Effect.ToString());
            if (Principal != null)
            {
                List<string> all = (Principal.Identifiers ?? new List<string>()).Concat(Principal.AccountArns ?? new List<string>()).ToList();
                if (all.Count == 1 && all[0] == "*")
                {
                    writer.WriteString("Principal", "*");
                }
                else if (all.Count > 0)
                {
                    writer.WriteStartObject("Principal");
                    Write(writer, "AWS", all);
                    writer.WriteEndObject();
                }
            }
            if (NotAction != null && NotAction.Count > 0)
            {
                Write(writer, "NotAction", NotAction);
            }
            else
            {
                Write(writer, "Action", Action ?? new List<string>());
            }
            if (Resource != null && Resource.Count > 0)
            {
                Write(writer, "Resource", Resource);
            }
            List<ConditionBlock> operators = Condition == null || Condition.Operators == null ? new List<ConditionBlock>() : Condition.Operators.Where(op => op.Entries.Any(entry => entry.Values.Count > 0)).ToList();
            if (operators.Count > 0)
            {
                writer.WriteStartObject("Condition");
                foreach (ConditionBlock op in operators)
                {
                    writer.WriteStartObject(op.OperatorName);
                    foreach (ConditionEntry entry in op.Entries.Where(entry => entry.Values.Count > 0))
                    {
                        Write(writer, entry.Pattern, entry.Values.Select(v => Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture)).ToList());
                    }
                    writer.WriteEndObject();
                }
                writer.WriteEndObject();
            }
            writer.WriteEndObject();
        }

        private static void Write(Utf8JsonWriter writer, string name, List<string> values)
        {
            if (values.Count == 1)
            {
                writer.WriteString(name, values[0]);
                return;
            }
            writer.WriteStartArray(name);
            foreach (string value in values)
            {
                writer.WriteStringValue(value);
            }
            writer.WriteEndArray();
        }

        private static List<string> Strings(JsonElement element, string name)
        {
            JsonElement value;
            return element.TryGetProperty(name, out value) ? Strings(value) : null;
        }

        private static List<string> Strings(JsonElement value)
        {
            return (value.ValueKind == JsonValueKind.Array ? value.EnumerateArray().ToList() : new List<JsonElement> { value })
                .Select(item => item.ValueKind == JsonValueKind.String ? item.GetString() : item.GetRawText()).ToList();
        }
    }
}
