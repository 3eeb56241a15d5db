using System;
using TorbeRo.Base;
using TorbeRo.Client.Options;

public class SettingsInstanceFactory
{
    public static CloudAccount Create(Settings settings)
    {
        CloudAccount account = null;
        try
        {
            if (settings as PhysicalFileSettings != null)
                account = new nQ(settings);

            if (settings as S3SettingsBase != null)
                account = new CloudFrontClient(settings);

            if (settings as AmazonGlacierSettings != null)
                account = new aDI((AmazonGlacierSettings)settings, true);

            if (settings as AmazonGlacierChineseSettings != null)
                account = new aDK((AmazonGlacierChineseSettings)settings, true);

            if (settings as AmazonGlacierGovCloudSettings != null)
                account = new acY((AmazonGlacierGovCloudSettings)settings, true);

            if (settings as LeoNovusSettings != null)
                account = new acn((LeoNovusSettings)settings, true);

            if (settings as WalrusSettings != null)
                account = new CloudFrontClient(settings);

            if (settings as DunkelSettings != null)
                account = new CloudFrontClient(settings);

            if (settings as ScalitySettings != null)
                account = new CloudFrontClient(settings);

            if (settings as AmazonCloudDriveSettings != null)
                account = new abI(settings);

            if (settings as B2Settings != null)
                account = new UL((B2Settings)settings);

            if (settings as OpenStackSettings != null)
            {
                if (settings as RackSpaceSettings != null)
                    account = new aFI((RackSpaceSettings)settings);
                else if (settings as HPCloudSettings != null)
                    account = new aeZ((HPCloudSettings)settings);
                else if (settings as HPHelionSettings != null)
                    account = new aey((HPHelionSettings)settings);
                else if (settings.CloudType == CloudType.Cloudwatt)
                    account = new aEx((OpenStackSettings)settings);
                else if (settings.CloudType == CloudType.SoftLayer)
                    account = new aet((SoftLayerSettings)settings);
                else
                    account = new ContainerSource((OpenStackSettings)settings);
            }

            if (AddonCatalog.A())
            {
                if (settings as FtpSettings != null)
                    account = FtpCommandFactoryHolder.A().A((FtpSettings)settings);

                if (settings as SFTPSettings != null)
                    account = new Ou((SFTPSettings)settings);
            }

            if (settings as AzureFileSettings != null)
                account = new Cc(settings);

            if (settings as AzureSettings != null)
                account = new AccountProfile(settings);

            if (settings as AzureVMSettings != null)
                account = new bQ((AzureVMSettings)settings);

            if (settings as OneDriveSettings != null)
                account = new R((AzureOAuth20SettingsBase)settings);

            if (settings as OneDriveBusinessSettings != null)
                account = new i((AzureOAuth20SettingsBase)settings);

            if (settings as GoogleSettings != null)
                account = new IRegionSource(settings, xx.b(), xx.C());

            if (settings as GDocsSettings != null)
                account = new Yp(settings, xx.b(), xx.C());

            if (settings as GoogleVMSettings != null)
                account = new YA((GoogleSettings)settings, xx.b(), xx.C());
        }
        catch (Exception ex)
        {
            ErrorLogger.b(Localization.StringTable.CachedString156() + settings.Name, ex);
            throw;
        }

        return account;
    }
}
