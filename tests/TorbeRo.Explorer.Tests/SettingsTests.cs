using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Windows.Forms;
using TorbeRo.Base.Options;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Explorer.Console.Options;
using Xunit;

namespace TorbeRo.Explorer.Tests
{
    [Collection("program runs")]
    public class SettingsTests : ProgramFolderTests
    {
        private const string Accounts =
            "<Settings xsi:type='PhysicalFileSettings'><Name>Local disk</Name></Settings>" +
            "<Settings xsi:type='S3Settings'><Name>moto</Name><AWSKey>AKIAMOTO</AWSKey><AWSSecret>{0}</AWSSecret><ServicePoint>http://127.0.0.1:5000</ServicePoint></Settings>" +
            "<Settings xsi:type='AmazonGlacierSettings'><Name>vaults</Name><AWSKey>AKIAGLACIER</AWSKey><AWSSecret>{1}</AWSSecret><UseSSL>true</UseSSL></Settings>";

        private static readonly string[] Described =
        {
            "FileSystem||||",
            "FileSystem|Local disk|||",
            "S3Storage|moto|AKIAMOTO|s3 secret|http://127.0.0.1:5000",
            "Glacier|vaults|AKIAGLACIER|glacier secret|"
        };

        [Fact]
        public void AccountsLoadAndSaveBack()
        {
            string home = NewProgramFolder(AccountsFile("7.8.0.0"));

            Assert.Equal(Described, Run(home, LoadAndSave));
            Assert.Equal(Described, Run(home, Describe));
            Assert.DoesNotContain("s3 secret", File.ReadAllText(Path.Combine(home, "TorbeRo", "TordaFen Explorer", "settings.list")));
        }

        [Fact]
        public void AddedAndRemovedAccountsPersist()
        {
            string home = NewProgramFolder(AccountsFile("7.8.0.0"));

            Run(home, AddAccount);
            Assert.Contains("S3Storage|added|AKIAADDED|added secret|", Run(home, Describe));

            Run(home, RemoveAccount, "added");
            Assert.Equal(Described, Run(home, Describe));
        }

        [Fact]
        public void ConsoleCommandsRunFromTheProgramsStart()
        {
            string from = NewProgramFolder(AccountsFile("7.8.0.0"));
            string to = NewProgramFolder(null);
            string file = Path.Combine(from, "export");

            Run(from, RunConsoleCommand, new object[] { new[] { "export", "-f", file } });
            Assert.True(File.Exists(file + ".snf"));

            Run(to, RunConsoleCommand, new object[] { new[] { "import", "-f", file + ".snf" } });
            Assert.Equal(new[] { "FileSystem||||", "S3Storage|moto|AKIAMOTO||http://127.0.0.1:5000", "Glacier|vaults|AKIAGLACIER||" }, Run(to, Describe));

            Assert.Contains("Console: The licence service refused the request (InvalidLicense).", Run(to, RunConsoleCommand, new object[] { new[] { "activate", "-em", "a@example.com", "-r", "KEY" } }));
        }

        [Fact]
        public void ImportFromMergesAndReplacesAccounts()
        {
            string from = NewProgramFolder(AccountsFile("7.8.0.0"));
            string to = NewProgramFolder(SettingsFile("7.8.0.0", "<Settings xsi:type='WasabiSettings'><Name>own</Name><AWSKey>AKIAOWN</AWSKey></Settings>"));
            string file = Path.Combine(from, "accounts.snf");
            Run(from, ExportAccounts, file);

            Run(to, ImportAccounts, file, true);
            Run(to, ImportAccounts, file, true);
            Assert.Equal(new[] { "FileSystem||||", "S3Storage|own|AKIAOWN||", Described[2], Described[3] }, Run(to, Describe));

            Run(to, ImportAccounts, file, false);
            Assert.Equal(Described, Run(to, Describe));
        }

        [Fact]
        public void MasterPasswordProtectsSecrets()
        {
            string home = NewProgramFolder(AccountsFile("7.8.0.0"));
            Run(home, SetMasterPassword, "correct horse");

            Assert.Equal(new[] { "True", "refused", "unreadable", "unreadable" }, Run(home, ReadSecrets, new object[] { null }));
            Assert.Equal(new[] { "True", "refused", "unreadable", "unreadable" }, Run(home, ReadSecrets, "wrong"));
            Assert.Equal(new[] { "True", "accepted", "s3 secret", "glacier secret" }, Run(home, ReadSecrets, "correct horse"));
        }

        [Fact]
        public void OldSettingsAreMigrated()
        {
            string home = NewProgramFolder(SettingsFile("1.3.0.0",
                "<Settings xsi:type='RackSpaceSettings'><Name>rack</Name><AuthEndpoint>https://auth.api.rackspacecloud.com/v1.0</AuthEndpoint></Settings>" +
                "<Settings xsi:type='HPCloudSettings'><Name>hp</Name><UserName>tenant:user</UserName><AuthEndpoint>https://region-a.geo-1.identity.hpcloudsvc.com:35357/v1.0</AuthEndpoint></Settings>"));

            Assert.Equal(new[]
            {
                "rack|https://identity.api.rackspacecloud.com/v2.0|KeyStone|||Name",
                "hp|https://region-a.geo-1.identity.hpcloudsvc.com:35357/v2.0|KeyStone|user|tenant|Id",
                "https://regions.example/AmazonS3Regions.xml|https://regions.example/AmazonEURegions.xml|2021-12-02",
                "no backup"
            }, Run(home, DescribeMigration));
        }

        [Fact]
        public void BadSettingsFileIsSetAside()
        {
            string empty = NewProgramFolder(SettingsFile("", string.Format(Accounts, Settings.Encrypt("s3 secret"), Settings.Encrypt("glacier secret"))));
            Assert.Equal(Described, Run(empty, Describe));
            Assert.Empty(Directory.GetFiles(Path.Combine(empty, "TorbeRo", "TordaFen Explorer"), "*.bak"));

            string bad = NewProgramFolder("<Serializer><SettingsCollection><Settings");
            Assert.Equal(new[] { "FileSystem||||" }, Run(bad, DescribeClosingMessages));
            string folder = Path.Combine(bad, "TorbeRo", "TordaFen Explorer");
            Assert.False(File.Exists(Path.Combine(folder, "settings.list")));
            Assert.Single(Directory.GetFiles(folder, "settings.list.*.bak"));
        }

        private static string AccountsFile(string version)
        {
            return SettingsFile(version, string.Format(Accounts, Settings.Encrypt("s3 secret"), Settings.Encrypt("glacier secret")));
        }

        private static IEnumerable<string> DescribeAccounts()
        {
            foreach (Cloud account in OptionsFactory.Factory.Instances)
            {
                Settings settings = account.GetSettings();
                var s3 = settings as S3SettingsBase;
                var glacier = settings as GlacierSettings;
                yield return string.Join("|", account.GetType().Name, settings.Name,
                    s3 != null ? s3.AWSKey : glacier != null ? glacier.AWSKey : null,
                    s3 != null ? s3.AWSSecret : glacier != null ? glacier.AWSSecret : null,
                    s3 != null ? s3.ServicePoint : null);
            }
        }

        private static void Describe()
        {
            Result(DescribeAccounts());
        }

        private static void LoadAndSave()
        {
            Result(DescribeAccounts());
            OptionsFactory.Factory.SaveSettings(false);
        }

        private static void AddAccount()
        {
            Assert.Equal(4, OptionsFactory.Factory.Instances.Count);
            OptionsFactory.Factory.AddSettings(new S3Settings { Name = "added", AWSKey = "AKIAADDED", AWSSecret = "added secret" });
        }

        private static void RemoveAccount()
        {
            Assert.Equal(5, OptionsFactory.Factory.Instances.Count);
            OptionsFactory.Factory.RemoveSettings(OptionsFactory.Factory.Serializer.SettingsCollection.Find(s => s.Name == (string)Arg(0)));
        }

        private static void RunConsoleCommand()
        {
            var output = new StringWriter();
            System.Console.SetOut(output);
            Application.Idle += delegate { Application.OpenForms[0].Close(); };
            typeof(OptionsFactory).Assembly.EntryPoint.Invoke(null, new[] { Arg(0) });
            Result(output.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries));
        }

        private static void ExportAccounts()
        {
            OptionsFactory factory = OptionsFactory.Factory;
            ExportHelper.Save(factory.Serializer, factory.SyncFolders, factory.UploadRules, factory.Favorites, (string)Arg(0));
        }

        private static void ImportAccounts()
        {
            ExportHelper helper = ExportHelper.Load((string)Arg(0));
            OptionsFactory.Factory.ImportFrom(new ImportParameters
            {
                Serializer = helper.Serializer,
                SyncFolders = helper.SyncFolders,
                UploadRules = helper.UploadRules,
                Favorites = helper.Favorites,
                ImportAccounts = true,
                MergeAccounts = (bool)Arg(1)
            });
        }

        private static void SetMasterPassword()
        {
            OptionsFactory.Factory.Serializer.SetMasterPassword((string)Arg(0));
            OptionsFactory.Factory.SaveSettings(false);
        }

        private static void ReadSecrets()
        {
            string password = (string)Arg(0);
            Serializer serializer = OptionsFactory.Factory.Serializer;
            var lines = new List<string> { serializer.GeneralOptions.UseMasterPassword.ToString() };
            try
            {
                ConfigContentProcessor.CheckPassword(serializer.GeneralOptions.HashCode, password);
                lines.Add("accepted");
            }
            catch (UnauthorizedAccessException)
            {
                lines.Add("refused");
            }
            Settings.MasterPassword = password;
            foreach (Settings settings in serializer.SettingsCollection)
            {
                try
                {
                    lines.Add(settings is S3SettingsBase ? ((S3SettingsBase)settings).AWSSecret : ((GlacierSettings)settings).AWSSecret);
                }
                catch (CryptographicException)
                {
                    lines.Add("unreadable");
                }
                catch (InvalidCastException)
                {
                }
            }
            Result(lines);
        }

        private static void DescribeMigration()
        {
            var lines = new List<string>();
            foreach (OpenStackSettings settings in OptionsFactory.Factory.Serializer.SettingsCollection)
            {
                lines.Add(string.Join("|", settings.Name, settings.AuthEndpoint, settings.AuthType, settings.UserName, settings.Tenant, settings.TenantType));
            }
            lines.Add(string.Join("|", AdvancedOptions.Instance.AmazonRegionsURL, AdvancedOptions.Instance.AmazonEURegionsURL, TorbeRo.AzureClient.Options.AzureOptions.Instance.APIVersion));
            lines.Add(Directory.GetFiles(OptionsFactory.UserSettingsFolder, "*.bak").Length == 0 ? "no backup" : "backup");
            Result(lines);
        }

        private static void DescribeClosingMessages()
        {
            var timer = new Timer { Interval = 200 };
            timer.Tick += delegate
            {
                foreach (Form form in new List<Form>(EnumerateForms()))
                {
                    form.Close();
                }
            };
            timer.Start();
            Result(DescribeAccounts());
            timer.Stop();
        }

        private static IEnumerable<Form> EnumerateForms()
        {
            foreach (Form form in Application.OpenForms)
            {
                yield return form;
            }
        }
    }
}
