using System;
using System.IO;
using System.IO.Compression;

namespace TorbeRo.Explorer.Console.Options
{
    public class ExportHelper
    {
        public const string Postfix = "snf";

        private const string SyncFileName = "sync.list";
        private const string RulesFileName = "rules.list";
        private const string FavoritesFileName = "favorites.xml";

        public Serializer Serializer { get; private set; }

        public SyncFolders SyncFolders { get; private set; }

        public UploadRules UploadRules { get; private set; }

        public Favorites Favorites { get; private set; }

        public static ExportHelper Load(string fileName)
        {
            string folder = CreateTempFolder();
            try
            {
                using (var archive = new ZipArchive(new FileStream(fileName, FileMode.Open, FileAccess.Read, FileShare.Read), ZipArchiveMode.Read))
                {
                    foreach (ZipArchiveEntry entry in archive.Entries)
                    {
                        using (Stream source = entry.Open())
                        using (var target = File.Create(Path.Combine(folder, entry.Name)))
                        {
                            source.CopyTo(target);
                        }
                    }
                }

                string settingsFile = Path.Combine(folder, OptionsFactory.ConfigFileName);
                if (!File.Exists(settingsFile))
                {
                    throw new InvalidDataException(string.Format("'{0}' holds no {1}.", fileName, OptionsFactory.ConfigFileName));
                }

                var helper = new ExportHelper();
                helper.Serializer = Serializer.Load(settingsFile);
                if (File.Exists(Path.Combine(folder, SyncFileName)))
                {
                    helper.SyncFolders = SyncFolders.Load(Path.Combine(folder, SyncFileName));
                }
                if (File.Exists(Path.Combine(folder, RulesFileName)))
                {
                    helper.UploadRules = UploadRules.Load(Path.Combine(folder, RulesFileName));
                }
                if (File.Exists(Path.Combine(folder, FavoritesFileName)))
                {
                    helper.Favorites = Favorites.Load(Path.Combine(folder, FavoritesFileName));
                }
                return helper;
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        public static void Save(Serializer serializer, SyncFolders syncFolders, UploadRules uploadRules, Favorites favorites, string fileName)
        {
            string folder = CreateTempFolder();
            try
            {
                Serializer.Save(serializer, Path.Combine(folder, OptionsFactory.ConfigFileName));
                if (syncFolders != null)
                {
                    syncFolders.Save(Path.Combine(folder, SyncFileName));
                }
                if (uploadRules != null)
                {
                    uploadRules.Save(Path.Combine(folder, RulesFileName));
                }
                if (favorites != null)
                {
                    favorites.Save(Path.Combine(folder, FavoritesFileName));
                }

                using (var archive = new ZipArchive(new FileStream(fileName, FileMode.Create, FileAccess.Write), ZipArchiveMode.Create))
                {
                    foreach (string file in Directory.GetFiles(folder))
                    {
                        using (var source = File.OpenRead(file))
                        using (Stream target = archive.CreateEntry(Path.GetFileName(file)).Open())
                        {
                            source.CopyTo(target);
                        }
                    }
                }
            }
            finally
            {
                Directory.Delete(folder, true);
            }
        }

        private static string CreateTempFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }
    }
}
