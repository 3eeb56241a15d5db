// Stands in for the product's add-on licence check, which reads the licence that the vendor's activation
// server issues. That server cannot be had here and no licence is made for it, so the FTP/SFTP add-on is
// never available.
public static class Licenser
{
    public static bool IsFtpSftpAvailable()
    {
        return false;
    }
}
