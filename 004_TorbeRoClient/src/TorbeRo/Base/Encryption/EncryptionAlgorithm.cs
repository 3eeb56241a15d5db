namespace TorbeRo.Base.Encryption
{
    public enum EncryptionAlgorithm
    {
        NoEncryption,
        Rijndael,
        DES,
        RC2,
        TripleDES
    }
}
