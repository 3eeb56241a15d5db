using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using TorbeRo.Client.Options;
using TorbeRo.Client.Options.UploadRules;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    [XmlRoot("UploadRules")]
    public class UploadRules : XmlStore<UploadRules>
    {
        [XmlElement(typeof(CompressionRules))]
        [XmlElement(typeof(EncryptionRules))]
        [XmlElement(typeof(HttpHeadersRules))]
        public List<BaseRules> Rules { get; set; } = new List<BaseRules>();

        public List<BaseRules> GetRules(Settings settings)
        {
            return Rules.FindAll(rule => rule.AccountID == settings.Name);
        }
    }
}
