using System;

namespace TorbeRo.Client.Options.UploadRules
{
    [Serializable]
    public class CompressionRules : BaseRules
    {
    }
}
