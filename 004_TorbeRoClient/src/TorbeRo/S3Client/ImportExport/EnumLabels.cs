namespace TorbeRo.S3Client.ImportExport
{
    public static class EnumLabels
    {
        public static string GetLabel(ImportFormat format)
        {
            switch (format)
            {
                case ImportFormat.ExFAT:
                    return "exFAT";
                case ImportFormat.Ext4:
                    return "ext4";
                case ImportFormat.HFSPlus:
                    return "HFS+";
                default:
                    return format.ToString();
            }
        }
    }
}
