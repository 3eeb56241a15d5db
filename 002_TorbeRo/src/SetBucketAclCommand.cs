/*
 * Command-line entry that reapplies a bucket's ACL to its objects. Run applies the stored options,
 * logs the arguments with the secret masked, and reports any failure to the error log. The
 * expected arguments are a command word, a bucket name, an access key and a secret key. The
 * bucket's current ACL is saved again on each object changed since the last recorded date, and
 * then the date and ACL are stored in the bucket settings and persisted.
 */
using System;
using TorbeRo.Client.IO;
using TorbeRo.Client.Options;
using TorbeRo.Client.Security;
using TorbeRo.Explorer.Console.Options;
using TorbeRo.Explorer.Console.Properties;
using Localization;

public static class SetBucketAclCommand
{

    public static void Run(string[] args)
    {
        OptionsFactory.Factory.ApplyOptions();

        // The arguments are cloned so that masking index 3, the secret key, changes only the
        // logged copy and not the array that is parsed.
        string[] argsToLog = args == null ? null : (string[])args.Clone();
        if (argsToLog != null && argsToLog.Length > 3)
        {
            argsToLog[3] = "****";
        }

        ErrorLogger.Debug(string.Format(Resources.strLogAppStartWithParams, AppDomain.CurrentDomain.BaseDirectory, DisplayTextFormatter.JoinWithSeparators(argsToLog)));

        // Every failure, including missing or invalid arguments and a null args array, is caught
        // and logged here, so Run itself does not throw from parsing.
        try
        {
            ParseCommands(args);
        }

        catch (Exception ex)
        {
            ErrorLogger.Error(Resources.strLogErrorIsOccurred, ex);
        }
    }

    private static void ParseCommands(string[] args)
    {
        // The command word is matched after ToLower; any other first argument throws.
        if (args[0].ToLower() == StringTable.pU())
        {
            SetBucketPermissions(args);
            return;
        }

        throw new Exception(Resources.strLogInvalidParameters);
    }

    private static void SetBucketPermissions(string[] args)
    {
        // Exactly four arguments are required: the command, bucket, access key and secret key.
        if (args.Length != 4)
        {
            throw new Exception(Resources.strLogInvalidParametersCount);
        }

        string bucketToApplyAcl = args[1];

        string awsAccessKey = args[2];
        string awsSecretKey = args[3];

        S3Settings settingsS3 = new S3Settings
        {
            Name = bucketToApplyAcl,
            AWSKey = awsAccessKey,
            AWSSecretEncrypted = awsSecretKey,
            RequestStyle = TorbeRo.Base.HttpUtil.RequestStyle.PathCompatible,
            UseSSL = false
        };

        CloudFrontClient cloudItemSettings = (CloudFrontClient)SettingsInstanceFactory.Create(settingsS3);

        ErrorLogger.Info(Resources.strLogCreateS3Connection);
        AWSFolder bucket = (AWSFolder)cloudItemSettings.GetBucket(bucketToApplyAcl);

        ErrorLogger.Info(string.Format(Resources.strLogGetAclForBucket, bucketToApplyAcl));

        var bucketAcl = (S3ACL)bucket.GetPermissions();
        // aclToApply is built fresh for the bucket and is used only to compare with, and to record
        // in, the stored settings. The ACL actually written to each object is bucketAcl, which was
        // read from the bucket.
        CloudClientACL aclToApply = new S3ACL(cloudItemSettings.GetConnection(), bucketToApplyAcl, null);

        ErrorLogger.Info(string.Format(Resources.strLogListingBucket, bucketToApplyAcl));

        var objectInBuckets = bucket.GetAllFiles();
        var dtToApplyFrom = DateTime.MinValue;
        bool anyApplyFailed = false;

        var bucketSettings = OptionsFactory.Factory.Serializer.BucketSettings[bucketToApplyAcl];
        if (bucketSettings != null)
        {
            // The run is incremental only when no ACL is stored or the stored one equals
            // aclToApply; the stored LastAclSetDate then becomes the cutoff. Otherwise the cutoff
            // stays at MinValue and every object is processed.
            if ((object)bucketSettings.ACL == null || bucketSettings.ACL.Equals(aclToApply))
            {
                dtToApplyFrom = bucketSettings.LastAclSetDate;
            }
        }

        ErrorLogger.Info(string.Format(Resources.strApplyACLAfterDate, dtToApplyFrom));

        foreach (S3File objectInBucket in objectInBuckets)
        {
            // The comparison is strict, so an object modified exactly at the cutoff is skipped.
            if (objectInBucket.GetModifyDate() > dtToApplyFrom)
            {
                try
                {
                    bucketAcl.Save(objectInBucket.Key);
                }
                catch (Exception ex)
                {
                    ErrorLogger.Error(string.Format(Resources.strLogApplyAclFail, objectInBucket.Key), ex);
                    // A failure on one object is logged and the loop continues with the remaining
                    // objects.
                    anyApplyFailed = true;
                }
            }
        }

        if (bucketSettings == null)
        {
            bucketSettings = new BucketSettings {BucketName = bucketToApplyAcl};
            OptionsFactory.Factory.Serializer.BucketSettings.Add(bucketSettings);
        }

        if (!anyApplyFailed)
        {
            // The date advances only after a run with no failures, so a later run retries from the
            // old cutoff. The value is local time from DateTime.Now.
            bucketSettings.LastAclSetDate = DateTime.Now;
        }
        // The ACL is recorded even when some objects failed.
        bucketSettings.ACL = FakeCloudClientACL.Clone(aclToApply);

        // Persists the updated bucket settings so that the next run reads the new cutoff and ACL.
        OptionsFactory.Factory.SaveSettings(false);
    }
}
