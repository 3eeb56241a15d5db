using System;
using TorbeRo.Client;
using TorbeRo.Client.Options;
using TorbeRo.GoogleClient.Google;
using TorbeRo.S3Client.Data;

public static partial class DisplayTextFormatter
{
	public static string GetGoogleStorageClassName(GoogleStorageClasses googleStorageClasses)
	{
		return Helpers.GetGoogleStorageClassDesc(googleStorageClasses);
	}

	public static TorbeRo.S3Client.S3.StorageClass GetStorageClass(StorageClassType storageClassType)
	{
		switch (storageClassType)
		{
			case StorageClassType.STANDARD:
				return TorbeRo.S3Client.S3.StorageClass.STANDARD;
			case StorageClassType.RRS:
				return TorbeRo.S3Client.S3.StorageClass.REDUCED_REDUNDANCY;
			case StorageClassType.STANDARD_IA:
				return TorbeRo.S3Client.S3.StorageClass.STANDARD_IA;
			case StorageClassType.ONEZONE_IA:
				return TorbeRo.S3Client.S3.StorageClass.ONEZONE_IA;
			case StorageClassType.ARCHIVE:
				return TorbeRo.S3Client.S3.StorageClass.GLACIER;
			case StorageClassType.DEEP_ARCHIVE:
				return TorbeRo.S3Client.S3.StorageClass.DEEP_ARCHIVE;
			case StorageClassType.INTELLIGENT_TIERING:
				return TorbeRo.S3Client.S3.StorageClass.INTELLIGENT_TIERING;
			case StorageClassType.GLACIER_RETRIEVAL:
				return TorbeRo.S3Client.S3.StorageClass.GLACIER_IR;
			default:
				throw new Exception("Unexpected StorageClassType: " + storageClassType);
		}
	}

	public static string GetStorageClassDisplayName(StorageClassType storageClassType)
	{
		return S3StorageClass.GetStorageClassDisplayName(GetStorageClass(storageClassType));
	}
}
