/*
 * Chart modes Traffic, Request and Location, with implicit values 0, 1 and 2.
 */
namespace TorbeRo.Explorer.Console.Controls.LogViewer
{
    using System;
    using System.Reflection;

    [Obfuscation]
    public enum LogViewerChartMode
    {
        Traffic,
        Request,
        Location
    }
}
