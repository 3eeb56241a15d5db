/*
 * Phases of an operation, Start, Progress and Finish, numbered zero to two.
 */
namespace TorbeRo.Explorer.Console.Utils
{
    using Base;
    using System;
    using System.Reflection;

    [Obfuscation]
    public enum OperationType
    {
        Start = 0,
        Progress = 1,
        Finish = 2
    }
}
