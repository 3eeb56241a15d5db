using System;
using System.Collections.ObjectModel;
using System.IO;
using System.Management.Automation;
using TorbeRo.Tests;
using Xunit;

namespace TorbeRo.Client.Tests
{
    /// <summary>Runs a script in a fresh PowerShell with the snap-in imported, beside two folder trees it makes (src, dst).</summary>
    public sealed class PowerShellSession : IDisposable
    {
        static PowerShellSession()
        {
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Directory.CreateTempSubdirectory("torbero-user").FullName);
        }

        public PowerShellSession(params string[] files)
        {
            Root = Directory.CreateTempSubdirectory("torbero").FullName;
            Directory.CreateDirectory(Path.Combine(Root, "src"));
            Directory.CreateDirectory(Path.Combine(Root, "dst"));
            foreach (string file in files)
            {
                string[] parts = file.Split('=');
                Write(parts[0], parts.Length > 1 ? parts[1] : parts[0]);
            }
        }

        public string Root { get; }

        public PowerShell Shell { get; private set; }

        public static string UserFolder => Path.Combine(Environment.GetEnvironmentVariable("XDG_DATA_HOME"), "TorbeRo");

        public void Write(string file, string content, int ageMinutes = 0)
        {
            string path = Path.Combine(Root, file);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, content);
            File.SetLastWriteTime(path, DateTime.Now.AddMinutes(-ageMinutes));
        }

        public bool Exists(string file) => File.Exists(Path.Combine(Root, file)) || Directory.Exists(Path.Combine(Root, file));

        public string Read(string file) => File.ReadAllText(Path.Combine(Root, file));

        public Collection<PSObject> Run(string script)
        {
            Shell?.Dispose();
            Shell = PowerShell.Create();
            Shell.AddScript($"Import-Module '{Path.Combine(AppContext.BaseDirectory, "TorbeRo.Explorer.PSSnapIn.dll")}'\n" +
                $"$fs = Get-CloudFilesystemConnection\n$src = $fs | Select-CloudFolder -Path '{Root}/src'\n$dst = $fs | Select-CloudFolder -Path '{Root}/dst'\n" + script);
            return Shell.Invoke();
        }

        public string Errors => string.Join("\n", Shell.Streams.Error);

        public void Dispose()
        {
            Shell?.Dispose();
            Directory.Delete(Root, true);
        }
    }

    [CollectionDefinition("PowerShell")]
    public class PowerShellCollection : ICollectionFixture<Moto>
    {
    }
}
