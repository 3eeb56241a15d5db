using System;
using System.Collections.Generic;
using System.IO;

namespace TorbeRo.Explorer.Tests
{
    public abstract class ProgramFolderTests : IDisposable
    {
        private readonly List<string> m_folders = new List<string>();

        protected static string SettingsFile(string version, string accounts)
        {
            return "<?xml version='1.0'?><Serializer xmlns:xsi='http://www.w3.org/2001/XMLSchema-instance'><SettingsCollection>" +
                accounts + "</SettingsCollection><Version>" + version + "</Version></Serializer>";
        }

        public void Dispose()
        {
            m_folders.ForEach(folder => Directory.Delete(folder, true));
        }

        protected string NewProgramFolder(string settings)
        {
            string home = Path.Combine(Path.GetTempPath(), "torbero-" + Guid.NewGuid().ToString("N"));
            m_folders.Add(home);
            string folder = Path.Combine(home, "TorbeRo", "TordaFen Explorer");
            Directory.CreateDirectory(folder);
            if (settings != null)
            {
                File.WriteAllText(Path.Combine(folder, "settings.list"), settings);
            }
            return home;
        }

        protected static string[] Run(string home, CrossAppDomainDelegate step, params object[] args)
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", home);
            AppDomain program = AppDomain.CreateDomain("program", null, new AppDomainSetup { ApplicationBase = AppDomain.CurrentDomain.BaseDirectory });
            try
            {
                program.SetData("args", args);
                program.DoCallBack(step);
                return (string[])program.GetData("result");
            }
            finally
            {
                AppDomain.Unload(program);
            }
        }

        protected static object Arg(int index)
        {
            return ((object[])AppDomain.CurrentDomain.GetData("args"))[index];
        }

        protected static void Result(IEnumerable<string> lines)
        {
            AppDomain.CurrentDomain.SetData("result", new List<string>(lines).ToArray());
        }
    }
}
