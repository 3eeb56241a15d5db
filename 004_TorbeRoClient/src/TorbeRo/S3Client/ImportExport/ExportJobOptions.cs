using System.Collections.Generic;
using System.Text;

namespace TorbeRo.S3Client.ImportExport
{
    public class ExportJobOptions : AdvancedOptions2
    {
        public string Folder { get; set; }

        public string DateFormat { get; set; }

        public string Suffix { get; set; }

        public string Separator { get; set; }

        public string Carrier { get; set; }

        protected override void WriteJob(StringBuilder text, string bucket, string prefix)
        {
            Line(text, "carrier", Carrier);
            text.Append("operations:\n");
            Line(text, "    - exportBucket", bucket);
            Line(text, "      prefix", prefix);
            Line(text, "      targetDirectory", Folder);
            Line(text, "      dateFormat", DateFormat);
            Line(text, "      separator", Separator);
            Line(text, "      suffix", Suffix);
        }

        protected override void ReadJob(Dictionary<string, string> values)
        {
            SourceBucket = Join(Get(values, "exportBucket"), Get(values, "prefix"));
            Carrier = Get(values, "carrier");
            Folder = Get(values, "targetDirectory");
            DateFormat = Get(values, "dateFormat");
            Separator = Get(values, "separator");
            Suffix = Get(values, "suffix");
        }
    }
}
