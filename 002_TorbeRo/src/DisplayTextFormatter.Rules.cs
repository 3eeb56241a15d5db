using TorbeRo.Base;
using TorbeRo.Base.Encryption;
using TorbeRo.Client.Compare;
using TorbeRo.Client.Options.UploadRules;
using TorbeRo.Explorer.Console.Properties;

public static partial class DisplayTextFormatter
{
	public static string GetEncryptionAlgorithmName(EncryptionAlgorithm encryptionAlgorithm)
	{
		switch (encryptionAlgorithm)
		{
			case EncryptionAlgorithm.Rijndael:
				return Resources.strAES;
			case EncryptionAlgorithm.DES:
				return Resources.strDES;
			case EncryptionAlgorithm.RC2:
				return Resources.strRC2;
			default:
				return Resources.strTripleDES;
		}
	}

	public static string GetSyncFilterText(SyncFilter filter)
	{
		string filterDesc = string.Empty;

		switch (filter.FilterType)
		{
			case FilterTypes.None:
				filterDesc = Resources.strRuleAllFiles;
				break;
			case FilterTypes.IncludeItems:
				filterDesc = string.Format(Resources.strRuleFilesOfTypes, filter.FiltersToString());
				break;
			case FilterTypes.ExcludeItems:
				filterDesc = string.Format(Resources.strRuleFilesExceptTypes, filter.FiltersToString());
				break;
		}
		return filterDesc;
	}

	public static string GetBucketFilterText(BucketFilter filter, CloudType cloudType)
	{
		string filterDesc = string.Empty;

		switch (filter.FilterType)
		{
			case BucketSelection.ALL:
				filterDesc = ProviderRegistry.GetProviders()[cloudType].GetRuleAnyText();
				break;
			case BucketSelection.CloudFront:
				filterDesc = Resources.strRuleAnyCloudFront;
				break;
			case BucketSelection.NoCloudFront:
				filterDesc = Resources.strRuleExceptCloudFront;
				break;
			case BucketSelection.INCLUDES:
				filterDesc = string.Format(ProviderRegistry.GetProviders()[cloudType].GetRuleIncludeText(), filter.BucketsToString());
				break;
			case BucketSelection.EXCLUDES:
				filterDesc = string.Format(ProviderRegistry.GetProviders()[cloudType].GetRuleExcludeText(), filter.BucketsToString());
				break;
		}
		return filterDesc;
	}

	public static string GetUploadRuleText(BaseRules rules, CloudType cloudType)
	{
		string ruleDesc = string.Empty;
		
		if (rules is CompressionRules)
		{
			ruleDesc = Resources.strRuleCompress;
		}
		if (rules is EncryptionRules)
		{
			ruleDesc = Resources.strRuleEncrypt;
		}
		if (rules is HttpHeadersRules)
		{
			ruleDesc = Resources.strRuleHttpHeaders;
		}

		return ruleDesc + string.Format(Resources.strWhenUptoadTo, GetSyncFilterText(rules.FileFilter), GetBucketFilterText(rules.BucketFilter, cloudType));
	}

	public static string GetRuleTypeName(RuleType ruleType)
	{
		switch (ruleType)
		{
			case RuleType.Compression:
				return Resources.strRuleCompress;
			case RuleType.Encryption:
				return Resources.strRuleEncrypt;
			case RuleType.HttpHeaders:
				return Resources.strSetHttpHeaders;
		}

		return string.Empty;
	}
}
