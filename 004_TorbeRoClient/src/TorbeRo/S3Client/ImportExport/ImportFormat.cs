namespace TorbeRo.S3Client.ImportExport
{
    public enum ImportFormat
    {
        Unknown,
        Automatic,
        NTFS,
        FAT32,
        ExFAT,
        Ext4,
        HFSPlus
    }
}
