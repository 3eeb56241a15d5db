namespace TorbeRo.Explorer.Console.Options
{
    public class ImportParameters
    {
        public Serializer Serializer { get; set; }

        public bool FromFree { get; set; }

        public OptionsFactory.MasterKeyHandler MasterKeyHandler { get; set; }

        public bool ImportAccounts { get; set; }

        public bool MergeAccounts { get; set; }

        public SyncFolders SyncFolders { get; set; }

        public bool ImportUploadRules { get; set; }

        public bool MergeUploadRules { get; set; }

        public UploadRules UploadRules { get; set; }

        public bool ImportFavorites { get; set; }

        public bool MergeFavorites { get; set; }

        public Favorites Favorites { get; set; }
    }
}
