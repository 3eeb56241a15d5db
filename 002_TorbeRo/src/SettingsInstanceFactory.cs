/*
 * Maps a Settings object to the Cloud storage implementation for its runtime type. The checks run
 * one after another without else, so an object that passes several checks is constructed several
 * times, and the last matching assignment wins. FTP and SFTP accounts also depend on an add-on
 * availability check. Any exception from a constructor is logged with the settings name and then
 * rethrown.
 */
using System;
using TorbeRo.Base;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;

public class SettingsInstanceFactory
{
    public static Cloud Create(Settings settings)
    {
        // Stays null when no check matches, and that null is returned. A null settings argument
        // fails every "as" test, so it also yields null rather than an exception.
        Cloud account = null;
        try
        {
            if (settings as PhysicalFileSettings != null)
                account = new FileSystem(settings);

            if (settings as S3SettingsBase != null)
                account = new S3Storage(settings);

            // If settings also passed the S3SettingsBase check above, the S3Storage built there is
            // discarded and replaced by this Glacier account.
            if (settings as AmazonGlacierSettings != null)
                account = new Glacier((AmazonGlacierSettings)settings);

            if (settings as AmazonGlacierChineseSettings != null)
                account = new GlacierChinese((AmazonGlacierChineseSettings)settings);

            if (settings as AmazonGlacierGovCloudSettings != null)
                account = new Glacier((AmazonGlacierGovCloudSettings)settings);

            if (settings as LeoNovusSettings != null)
                account = new Leonovus((LeoNovusSettings)settings, true);

            if (settings as WalrusSettings != null)
                account = new S3Storage(settings);

            if (settings as DunkelSettings != null)
                account = new S3Storage(settings);

            if (settings as ScalitySettings != null)
                account = new S3Storage(settings);

            if (settings as AmazonCloudDriveSettings != null)
                account = new AmazonCloudDriveStorage(settings);

            if (settings as B2Settings != null)
                account = new B2Storage((B2Settings)settings);

            // Inside this branch the else-if chain builds exactly one ContainerSource. It tries
            // specific subclasses first, then CloudType for CloudWatt and SoftLayer, then falls
            // back to the generic OpenStack form. The SoftLayer cast throws InvalidCastException
            // if the object is not a SoftLayerSettings, and the catch below logs and rethrows that
            // exception.
            if (settings as OpenStackSettings != null)
            {
                if (settings as RackSpaceSettings != null)
                    account = new ContainerSource((RackSpaceSettings)settings);
                else if (settings as HPCloudSettings != null)
                    account = new ContainerSource((HPCloudSettings)settings);
                else if (settings as HPHelionSettings != null)
                    account = new ContainerSource((HPHelionSettings)settings);
                else if (settings.CloudType == CloudType.CloudWatt)
                    account = new ContainerSource((OpenStackSettings)settings);
                else if (settings.CloudType == CloudType.SoftLayer)
                    account = new ContainerSource((SoftLayerSettings)settings);
                else
                    account = new ContainerSource((OpenStackSettings)settings);
            }

            // When this returns false, FTP and SFTP settings match nothing else here, so the
            // method returns null for them.
            if (AddonCatalog.IsFtpSftpAvailable())
            {
                if (settings as FtpSettings != null)
                    account = new FtpStorage(settings);

                if (settings as SFTPSettings != null)
                    account = new SFTPStorage((SFTPSettings)settings);
            }

            if (settings as AzureFileSettings != null)
                account = new AzureFileStorage(settings);

            if (settings as AzureSettings != null)
                account = new AzureStorage(settings);

            if (settings as AzureVMSettings != null)
                account = new AzureVMStorage((AzureVMSettings)settings);

            // Both OneDrive variants are passed to their constructors as the shared
            // AzureOAuth20SettingsBase type.
            if (settings as OneDriveSettings != null)
                account = new OneDriveStorage((AzureOAuth20SettingsBase)settings);

            if (settings as OneDriveBusinessSettings != null)
                account = new OneDriveBusinessStorage((AzureOAuth20SettingsBase)settings);

            if (settings as GoogleSettings != null)
                account = new GoogleStorage(settings);

            if (settings as GDocsSettings != null)
                account = new GoogleDriveStorage(settings);

            if (settings as GoogleVMSettings != null)
                account = new GoogleVMStorage((GoogleSettings)settings);
        }
        catch (Exception ex)
        {
            ErrorLogger.Error(Localization.StringTable.CachedString156() + settings.Name, ex);
            // A bare throw keeps the original exception and stack trace for the caller once it has
            // been logged.
            throw;
        }

        return account;
    }
}
