/*
 * Keeps one process-wide map from CloudType to info objects that each hold an image key, plus a
 * shared icon list and an initialized flag that the static constructor sets to true. Looking up a
 * type that is not in the map logs a warning and returns null instead of throwing. Numeric ids
 * come only from a resolver delegate that callers assign to idResolver before calling ResolveId.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using TorbeRo.Base;
using Localization;

public class CloudTypeInfo
{
	private string imageKey;

	public string GetImageKey()
	{
		return imageKey;
	}

	public void SetImageKey(string value)
	{
		imageKey = value;
	}
}
public class CloudTypeRegistry
{
	public delegate int CloudTypeIdResolver(CloudType cloudType);

	private static Dictionary<CloudType, CloudTypeInfo> infoMap;

	private static ImageList iconList;
	private static bool initialized;

	public static CloudTypeIdResolver idResolver;

	static CloudTypeRegistry()
	{
		SetInitialized(true);
	}

	public static CloudTypeInfo GetInfo(CloudType ct)
	{
		if (!GetInfoMap().ContainsKey(ct))
		{
			AppContext.Logger.Warn(StringTable.CachedString80());
			return null;
		}
		return GetInfoMap()[ct];
	}

	public static Dictionary<CloudType, CloudTypeInfo> GetInfoMap()
	{
		// The map is created on first access, so every caller shares one instance whether it came
		// through GetInfo or GetInfoMap.
		return (infoMap != null) ? infoMap : (infoMap = new Dictionary<CloudType, CloudTypeInfo>());
	}

	public static ImageList GetIconList()
	{
		return iconList;
	}

	public static void SetIconList(ImageList value)
	{
		iconList = value;
	}

	public static bool IsInitialized()
	{
		return initialized;
	}

	public static void SetInitialized(bool value)
	{
		initialized = value;
	}

	/// <summary>
	/// With no resolver assigned this throws InvalidOperationException instead of returning a
	/// default id.
	/// </summary>
	public static int ResolveId(CloudType ct)
	{
		if (idResolver == null)
		{
			throw new InvalidOperationException(StringTable.CachedString81());
		}
		return idResolver(ct);
	}
}
