using System;

namespace TorbeRo.Explorer.Console.Options
{
    [Serializable]
    public class ConsoleOptions
    {
    }
}
