namespace TorbeRo.Client.Command
{
    public class GeneratorBase
    {
    }
}
