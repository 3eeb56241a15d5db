using System;

namespace TorbeRo.Client.Options.UploadRules
{
    [Serializable]
    public class EncryptionRules : BaseRules
    {
        public EncryptionRuleSettings EncryptionRuleSettings { get; set; }
    }
}
