namespace TorbeRo.Client.Command
{
    public class IdleRunnableState
    {
        public bool IsIdlyRunning { get; set; }
    }
}
