using TorbeRo.Client.IO;

namespace TorbeRo.Client.Command
{
    public class RenameArgs
    {
        public RenameArgs(string newName, StorageItem item)
        {
            NewName = newName;
            Item = item;
        }

        public string NewName { get; private set; }

        public StorageItem Item { get; private set; }

        public SseArgs SseParameters { get; private set; }

        public void SetSseParameters(SseArgs sseParameters)
        {
            SseParameters = sseParameters;
        }
    }
}
