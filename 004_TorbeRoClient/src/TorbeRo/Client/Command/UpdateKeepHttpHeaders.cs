namespace TorbeRo.Client.Command
{
    public class UpdateKeepHttpHeaders : FileUpdater
    {
        public UpdateKeepHttpHeaders(KeepHttpHeaders headers)
        {
            Headers = headers;
        }

        public KeepHttpHeaders Headers { get; private set; }
    }
}
