using System.IO;
using System.Linq;
using System.Management.Automation;
using System.Xml.Serialization;
using TorbeRo.Base.Options;
using Xunit;

namespace TorbeRo.Client.Tests
{
    [Collection("PowerShell")]
    public class CmdletTests
    {
        private static PowerShellSession ManyFiles()
        {
            var session = new PowerShellSession("src/a.txt");
            for (int i = 0; i < 2000; i++)
            {
                session.Write("src/sub/f" + i + ".txt", new string('x', 4096));
            }
            return session;
        }

        [Fact]
        public void GetCloudItemListsTheSelectedFolderWithAndWithoutAFilter()
        {
            using (var s = new PowerShellSession("src/a.txt", "src/b.log", "src/sub/c.txt"))
            {
                Assert.Equal(new[] { "sub", "a.txt", "b.log" }, s.Run("$src | Get-CloudItem | ForEach-Object DisplayName").Select(o => o.ToString()));
                Assert.Equal(new[] { "a.txt" }, s.Run("$src | Get-CloudItem *.txt | ForEach-Object DisplayName").Select(o => o.ToString()));
            }
        }

        [Fact]
        public void SelectCloudFolderWithAWrongPathWritesAnError()
        {
            using (var s = new PowerShellSession())
            {
                Assert.Empty(s.Run("$fs | Select-CloudFolder -Path '" + s.Root + "/nope'"));
                Assert.Equal(ErrorCategory.ObjectNotFound, s.Shell.Streams.Error.Single().CategoryInfo.Category);
            }
        }

        [Fact]
        public void AddCloudFolderCreatesAFolder()
        {
            using (var s = new PowerShellSession())
            {
                Assert.Equal("made", s.Run("$dst | Add-CloudFolder -Name made | ForEach-Object DisplayName").Single().ToString());
                Assert.True(s.Exists("dst/made"));
            }
        }

        [Fact]
        public void CopyCloudItemCopiesFilesAndSubfoldersWithProgress()
        {
            using (var s = ManyFiles())
            {
                s.Run("$src | Copy-CloudItem -Destination $dst -Filter *");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal(2000, Directory.GetFiles(Path.Combine(s.Root, "dst/sub")).Length);
                Assert.True(s.Exists("dst/a.txt") && s.Exists("src/a.txt") && s.Exists("src/sub/f0.txt"));
                Assert.NotEmpty(s.Shell.Streams.Progress);
            }
        }

        [Fact]
        public void MoveCloudItemMovesFilesAndSubfoldersWithProgress()
        {
            using (var s = ManyFiles())
            {
                s.Run("$src | Move-CloudItem -Destination $dst -Filter *");
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.Equal(2000, Directory.GetFiles(Path.Combine(s.Root, "dst/sub")).Length);
                Assert.True(s.Exists("dst/a.txt"));
                Assert.Empty(Directory.GetFileSystemEntries(Path.Combine(s.Root, "src")));
                Assert.NotEmpty(s.Shell.Streams.Progress);
            }
        }

        [Fact]
        public void RemoveCloudItemDeletesTheMatchingItems()
        {
            using (var s = new PowerShellSession("src/a.txt", "src/b.log"))
            {
                s.Run("$src | Remove-CloudItem -Filter *.log");
                Assert.False(s.Exists("src/b.log"));
                Assert.True(s.Exists("src/a.txt"));
            }
        }

        [Theory]
        [InlineData("-IncludeSubfolders -DeleteOnTarget -ExcludeFiles *.tmp -ExcludeFolders skip", "dst/a.txt dst/sub/c.txt", "dst/x.tmp dst/skip dst/old.txt")]
        [InlineData("", "dst/a.txt dst/x.tmp dst/old.txt", "dst/sub src/old.txt")]
        [InlineData("-IncludeSubfolders -IncludeFiles *.txt", "dst/a.txt dst/sub/c.txt dst/skip/s.txt", "dst/x.tmp")]
        [InlineData("-Bidirectional -IncludeSubfolders -DeleteOnTarget", "dst/a.txt dst/sub/c.txt dst/x.tmp src/old.txt dst/old.txt", "")]
        public void CopyCloudSyncFoldersCopiesAndDeletesWhatItsSwitchesSay(string switches, string present, string absent)
        {
            using (var s = new PowerShellSession("src/a.txt", "src/x.tmp", "src/sub/c.txt", "src/skip/s.txt", "dst/old.txt"))
            {
                s.Run("$src | Copy-CloudSyncFolders -Destination $dst " + switches);
                Assert.False(s.Shell.HadErrors, s.Errors);
                Assert.All(present.Split(' '), file => Assert.True(s.Exists(file), file));
                Assert.All(absent.Split(' ', System.StringSplitOptions.RemoveEmptyEntries), file => Assert.False(s.Exists(file), file));
            }
        }

        [Theory]
        [InlineData("", false, "L", "L")]
        [InlineData("", true, "L", "L")]
        [InlineData("-MissingOnly", false, "L", "R")]
        [InlineData("-Bidirectional", true, "R", "R")]
        [InlineData("-Bidirectional", false, "L", "L")]
        public void CopyCloudSyncFoldersResolvesAChangedFile(string switches, bool rightIsNewer, string left, string right)
        {
            using (var s = new PowerShellSession("src/new.txt"))
            {
                s.Write("src/a.txt", "L", rightIsNewer ? 10 : 0);
                s.Write("dst/a.txt", "R", rightIsNewer ? 0 : 10);
                s.Run("$src | Copy-CloudSyncFolders -Destination $dst " + switches);
                Assert.Equal(left, s.Read("src/a.txt"));
                Assert.Equal(right, s.Read("dst/a.txt"));
                Assert.True(s.Exists("dst/new.txt"));
            }
        }

        [Fact]
        public void CompareByContentIsRefusedAsProOnly()
        {
            using (var s = new PowerShellSession("src/a.txt"))
            {
                s.Run("$src | Copy-CloudSyncFolders -Destination $dst -CompareByContent");
                Assert.True(s.Shell.HadErrors);
                Assert.False(s.Exists("dst/a.txt"));
            }
        }

        [Fact]
        public void NewCloudHeadersAndAddCloudHeaderBuildAHeaderList()
        {
            using (var s = new PowerShellSession())
            {
                var headers = s.Run("$h = New-CloudHeaders Cache-Control max-age=60 x-amz-meta-a\n$h = Add-CloudHeader -Headers $h -Name Content-Language -Value en\n$h | ForEach-Object { $_.Name + '=' + $_.Value }");
                Assert.Equal(new[] { "Cache-Control=max-age=60", "x-amz-meta-a=", "Content-Language=en" }, headers.Select(o => o.ToString()));
            }
        }

        [Fact]
        public void AddCloudContentTypeStoresATypeThatGetCloudContentTypesLists()
        {
            using (var s = new PowerShellSession())
            {
                var types = s.Run("Add-CloudContentType .abc application/x-abc\nAdd-CloudContentType .ABC application/x-abc2\nGet-CloudContentTypes | Where-Object Extension -in '.abc', '.txt' | ForEach-Object Type");
                Assert.Equal(new[] { "application/x-abc2", "text/plain" }, types.Select(o => o.ToString()));
                Assert.Contains("application/x-abc2", File.ReadAllText(Path.Combine(PowerShellSession.UserFolder, "contenttypes.list")));
            }
        }

        [Fact]
        public void SetCloudOptionSetsTheOptionsAndSavesTheProxy()
        {
            using (var s = new PowerShellSession())
            {
                var values = s.Run("Set-CloudOption -ThreadCount 3 -PermissionsInheritance inheritall -KeepExistingHeaders $true -ProxyAddress 127.0.0.1 -ProxyPort 3128 -ProxyUser puser -ProxyPassword proxy-p4ss\n" +
                    "[TorbeRo.Base.Options.AdvancedOptions]::Instance.ThreadCount\n[TorbeRo.Base.Options.CopyMoveOptions]::Instance.PermissionsInheritance.ToString()\nSet-CloudOption -ThreadCount 1");
                Assert.Equal(new[] { "3", "InheritAll" }, values.Select(o => o.ToString()));
                string proxy = File.ReadAllText(Path.Combine(PowerShellSession.UserFolder, "proxy.xml"));
                Assert.Contains("<ProxyPort>3128</ProxyPort>", proxy);
                Assert.DoesNotContain("proxy-p4ss", proxy);
                Assert.Equal("proxy-p4ss", ((ProxyOptions)new XmlSerializer(typeof(ProxyOptions)).Deserialize(new StringReader(proxy))).Password);
            }
        }

        [Fact]
        public void SetLoggingWritesTheLogAtTheChosenLevel()
        {
            using (var s = new PowerShellSession("src/a.txt"))
            {
                s.Run("Set-Logging -LogPath '" + s.Root + "/logs/ps.log' -LogLevel info\n$src | Copy-CloudItem -Destination $dst -Filter *\nSet-Logging -LogPath '" + s.Root + "/logs/off.log' -LogLevel nolog");
                string log = s.Read("logs/ps.log");
                Assert.Contains("[INFO] Queue - Copy " + s.Root + "/src/a.txt: done", log);
                Assert.DoesNotContain("[DEBUG]", log);
            }
        }
    }
}
