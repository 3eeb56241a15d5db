/*
 * Holds one algorithm and key-size pair as a list entry. Equality compares both values, so a newly
 * built option with the same pair equals an existing one. ToString returns the display name.
 */
using TorbeRo.Base.Encryption;
using TorbeRo.Explorer.Console.Properties;
using Localization;
using System;

internal class EncryptionOption
{
    private readonly EncryptionAlgorithm algorithm = EncryptionAlgorithm.Rijndael;
    private readonly int keySize = 128;

    public EncryptionOption(EncryptionAlgorithm algorithm, int keySize)
    {
        this.algorithm = algorithm;
        this.keySize = keySize;
    }

    public override bool Equals(object obj)
    {
        if(obj is EncryptionOption)
        {
            EncryptionOption item = (EncryptionOption) obj;
            return ((this.GetAlgorithm() == item.GetAlgorithm()) && (this.GetKeySize() == item.GetKeySize()));
        }
        // Any other object, null included, goes to object.Equals, which compares references and so
        // returns false here.
        return base.Equals(obj);
    }

    public string GetDisplayName()
    {
        int keySize = this.keySize;
        if (this.algorithm == EncryptionAlgorithm.TripleDES)
        {
            // Only the shown number changes, not the stored keySize: a TripleDES size of 0x80
            // (128) shows as 112 (0x70), and any other TripleDES size shows as 168 (0xa8).
            keySize = (this.keySize == 0x80) ? 0x70 : 0xa8;
        }
        // The algorithm name, the number and Resources.strBit are joined, with
        // StringTable.CachedString47() placed between each pair.
        return (DisplayTextFormatter.GetEncryptionAlgorithmName(this.algorithm) + StringTable.CachedString47() + keySize.ToString() + StringTable.CachedString47() + Resources.strBit);
    }

    public override string ToString()
    {
        return this.GetDisplayName();
    }

    public EncryptionAlgorithm GetAlgorithm()
    {
        return this.algorithm;
    }

    public int GetKeySize()
    {
        return this.keySize;
    }
}
