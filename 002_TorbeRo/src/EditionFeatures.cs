/*
 * Works out which product edition is running and, from that, which cloud types and features the
 * program offers. Edition A and edition B are each recognised by comparing Resources.CustomCode
 * with a string from StringTable. Any other code counts as the standard edition, because
 * IsStandardEdition returns true unconditionally. Most feature checks combine that edition test
 * with licence state from LicenseManager2<ProductLicense>, the FTP/SFTP add-on check from
 * AddonCatalog or, in one case, InstallationChecker. The only shared state is the allowed-type
 * list, which the first GetAllowedTypes call builds and every later call reuses.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using System.Windows;
using TorbeRo.Base;
using TorbeRo.Explorer.Product;
using Localization;

public static class EditionFeatures
{
	/// <summary>
	/// Cache for GetAllowedTypes. It is null until the first call and afterwards holds one list for
	/// the rest of the process, so later changes to the custom code or add-on state do not alter
	/// it.
	/// </summary>
	private static List<CloudType> _allCustomCloudList;

	/// <summary>
	/// Returns true unconditionally, so every IsStandardEdition() term below acts as true and the
	/// edition A and B checks decide the outcome.
	/// </summary>
	public static bool IsStandardEdition()
	{
		return true;
	}

	public static bool IsNotEditionB()
	{
		return !IsEditionB();
	}

	public static bool IsNotEditionC()
	{
		return !IsEditionB();
	}

	public static bool IsNotEditionD()
	{
		return !IsEditionB();
	}

	public static bool IsEditionA()
	{
		// Uses string ==, an exact, case-sensitive ordinal comparison; where a method tests
		// edition A first, a code matching both would be treated as A.
		return Resources.CustomCode == StringTable.CachedString157();
	}

	public static bool IsEditionB()
	{
		return Resources.CustomCode == StringTable.CachedString158();
	}

	/// <summary>
	/// Equivalent to IsNeitherEdition, because IsStandardEdition always returns true.
	/// </summary>
	public static bool IsStandardOnly()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return IsStandardEdition();
	}

	/// <summary>
	/// Builds a new list on each call, in the order of the checks below. Edition A yields only 78
	/// and edition B only 81. Any other code gives, without the add-on, 2, 85, 45, 29, 46, 7, 77,
	/// 11, 20, 35, 84, 81 (twelve entries). With the add-on, 5 follows 77 and 33 follows 84, making
	/// fourteen.
	/// </summary>
	public static List<CloudType> GetDefaultTypes()
	{
		var list = new List<CloudType>();
		if (IsEditionA())
		{
			list.Add((CloudType)78);
			return list;
		}
		if (IsEditionB())
		{
			list.Add((CloudType)81);
			return list;
		}
		if (IsStandardEdition())
		{
			list.AddRange(new List<CloudType>
			{
				(CloudType)2,
				(CloudType)85,
				(CloudType)45,
				(CloudType)29,
				(CloudType)46
			});
		}
		// IsNotEditionC, IsNotEditionB and IsNotEditionD each test only edition B, which has
		// already returned above, so these checks always pass here and only the add-on checks can
		// drop entries.
		if (IsNotEditionC())
		{
			list.Add((CloudType)7);
		}
		if (IsStandardEdition())
		{
			list.Add((CloudType)77);
		}
		if (AddonCatalog.IsFtpSftpAvailable())
		{
			list.Add((CloudType)5);
		}
		if (IsNotEditionB())
		{
			list.Add((CloudType)11);
		}
		if (IsNotEditionD())
		{
			list.Add((CloudType)20);
		}
		if (IsStandardEdition())
		{
			list.Add((CloudType)35);
			list.Add((CloudType)84);
		}
		if (AddonCatalog.IsFtpSftpAvailable())
		{
			list.Add((CloudType)33);
		}
		if (IsStandardEdition())
		{
			list.Add((CloudType)81);
		}
		return list;
	}

	/// <summary>
	/// Callers share the returned instance, so adding or removing items changes every later result
	/// and IsAllowedType. The field is assigned before it is filled, and editions A and B return
	/// early with one entry each. For other codes the list has 7 + 2 + 2 + 14 + 39 = 64 entries, or
	/// 66 with the FTP/SFTP add-on, whose 5 and 33 sit between the 14-entry block and the final
	/// 39-entry block.
	/// </summary>
	public static List<CloudType> GetAllowedTypes()
	{
		if (_allCustomCloudList != null)
		{
			return _allCustomCloudList;
		}
		_allCustomCloudList = new List<CloudType>();
		if (IsEditionA())
		{
			_allCustomCloudList.Add((CloudType)78);
			return _allCustomCloudList;
		}
		if (IsEditionB())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)81
			});
			return _allCustomCloudList;
		}
		if (IsStandardEdition())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)2,
				(CloudType)85,
				(CloudType)45,
				(CloudType)29,
				(CloudType)46,
				(CloudType)59,
				(CloudType)82
			});
		}
		if (IsNotEditionC())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)7,
				(CloudType)56
			});
		}
		if (IsNotEditionB())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)11,
				(CloudType)61
			});
		}
		if (IsNotEditionD())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)53,
				(CloudType)22,
				(CloudType)54,
				(CloudType)39,
				(CloudType)25,
				(CloudType)23,
				(CloudType)24,
				(CloudType)20,
				(CloudType)76,
				(CloudType)21,
				(CloudType)67,
				(CloudType)36,
				(CloudType)66,
				(CloudType)65
			});
		}
		if (AddonCatalog.IsFtpSftpAvailable())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)5,
				(CloudType)33
			});
		}
		if (IsStandardEdition())
		{
			_allCustomCloudList.AddRange(new List<CloudType>
			{
				(CloudType)35,
				(CloudType)68,
				(CloudType)32,
				(CloudType)77,
				(CloudType)49,
				(CloudType)69,
				(CloudType)70,
				(CloudType)27,
				(CloudType)19,
				(CloudType)28,
				(CloudType)47,
				(CloudType)50,
				(CloudType)30,
				(CloudType)12,
				(CloudType)31,
				(CloudType)51,
				(CloudType)26,
				(CloudType)74,
				(CloudType)34,
				(CloudType)16,
				(CloudType)41,
				(CloudType)71,
				(CloudType)42,
				(CloudType)58,
				(CloudType)52,
				(CloudType)55,
				(CloudType)44,
				(CloudType)78,
				(CloudType)14,
				(CloudType)17,
				(CloudType)72,
				(CloudType)38,
				(CloudType)15,
				(CloudType)62,
				(CloudType)60,
				(CloudType)10,
				(CloudType)73,
				(CloudType)81,
				(CloudType)84
			});
		}
		return _allCustomCloudList;
	}

	/// <summary>
	/// Linear search of the cached list; the first call anywhere also builds the cache.
	/// </summary>
	public static bool IsAllowedType(CloudType cloud)
	{
		return GetAllowedTypes().Contains(cloud);
	}

	public static bool IsNeitherEdition()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool IsLegacyMode()
	{
		return false;
	}

	/// <summary>
	/// CanUseFeatureF, CanUseTrialFeature, CanUseBasicFeature and CanUseStandardFeature give the
	/// same result: false for a freeware licence or for edition A or B, true otherwise.
	/// </summary>
	public static bool CanUseFeatureF()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool HasTrialAccess()
	{
		return false;
	}

	public static bool CanUseTrialFeature()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return IsStandardEdition();
	}

	public static bool IsRetired()
	{
		return false;
	}

	public static bool CanUseBasicFeature()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool CanUseStandardFeature()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return IsStandardEdition();
	}

	/// <summary>
	/// Edition A is not excluded here. Once freeware and edition B are ruled out, the final
	/// expression is always true, so edition A with a non-freeware licence gets true.
	/// </summary>
	public static bool CanUseBulkFeature()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionB())
		{
			return false;
		}
		return IsStandardEdition() || IsNotEditionC() || IsNotEditionB();
	}

	public static bool CanUseAdvancedFeature()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		// Also requires InstallationChecker.HasRegistryInstallation to be false; a non-freeware
		// standard installation with that flag set gets false.
		return IsStandardEdition() && !InstallationChecker.HasRegistryInstallation;
	}

	/// <summary>
	/// True for any non-freeware licence outside edition B, edition A included.
	/// </summary>
	public static bool CanUseLegacyFeature()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		return IsNotEditionC();
	}

	/// <summary>
	/// Consults no licence state: true when neither edition matches and the add-on is available.
	/// CanUseNkStandard yields the same value.
	/// </summary>
	public static bool CanUseNkFeature()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return IsStandardEdition() && AddonCatalog.IsFtpSftpAvailable();
	}

	/// <summary>
	/// Blocks freeware and edition A only, so edition B with a non-freeware licence returns true.
	/// </summary>
	public static bool IsNotGated()
	{
		if (LicenseManager2<ProductLicense>.IsFreeware())
		{
			return false;
		}
		if (IsEditionA())
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// Always returns false; the edition checks run but their results are discarded, as in
	/// RunsProbe.
	/// </summary>
	public static bool ProbeEditionC()
	{
		if (!IsEditionA())
		{
			IsEditionB();
		}
		return false;
	}

	/// <summary>
	/// Returns true in every case, since the first branch holds outside edition B and the fallback
	/// IsStandardEdition is always true.
	/// </summary>
	public static bool IsUpgradeAllowed()
	{
		if (IsNotEditionD())
		{
			return true;
		}
		return IsStandardEdition();
	}

	public static bool CanUseMediaFeature()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return IsStandardEdition();
	}

	public static bool IsUnsupported()
	{
		return false;
	}

	/// <summary>
	/// CanUseSyncFeature, CanUseBackupFeature, CanUseShareFeature, CanUseCloudSync,
	/// CanUseMediaFeature and CanUseStandardOnly are true exactly when neither edition matches;
	/// none consults the licence.
	/// </summary>
	public static bool CanUseSyncFeature()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool CanUseBackupFeature()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool CanUseShareFeature()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}

	/// <summary>
	/// True only when neither edition matches, the FTP/SFTP add-on is unavailable and the licence
	/// is not activated; having the add-on alone makes it false.
	/// </summary>
	public static bool CanUseExportFeature()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		if (AddonCatalog.IsFtpSftpAvailable())
		{
			return false;
		}
		return !LicenseManager2<ProductLicense>.IsActivated;
	}

	/// <summary>
	/// NeedsRefresh returns the same value, and NeedsMigration returns the opposite outside
	/// editions A and B; all three are false for edition A or B.
	/// </summary>
	public static bool NeedsSetupWizard()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return !LicenseManager2<ProductLicense>.IsRegistered();
	}

	public static bool NeedsMigration()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return LicenseManager2<ProductLicense>.IsRegistered();
	}

	public static bool NeedsRefresh()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return !LicenseManager2<ProductLicense>.IsRegistered();
	}

	/// <summary>
	/// With NeedsRestart this splits the unregistered case by activation: an activated licence
	/// gives NeedsUpdate true and NeedsRestart false, an unactivated one the reverse, and a
	/// registered licence gives false for both.
	/// </summary>
	public static bool NeedsUpdate()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		if (LicenseManager2<ProductLicense>.IsRegistered())
		{
			return false;
		}
		return LicenseManager2<ProductLicense>.IsActivated;
	}

	public static bool NeedsRestart()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		if (LicenseManager2<ProductLicense>.IsRegistered())
		{
			return false;
		}
		return !LicenseManager2<ProductLicense>.IsActivated;
	}

	/// <summary>
	/// Excludes only edition A, so edition B gets true; CanUseFallback reduces to the same test.
	/// </summary>
	public static bool CanUseFeatureR()
	{
		if (IsEditionA())
		{
			return false;
		}
		return IsStandardEdition();
	}

	public static bool HasNkAndB()
	{
		return AddonCatalog.IsFtpSftpAvailable() && IsNotEditionD();
	}

	public static bool HasNkAddon()
	{
		return AddonCatalog.IsFtpSftpAvailable();
	}

	/// <summary>
	/// The parenthesised term is always true, so this equals HasNkAddon.
	/// </summary>
	public static bool HasNkAndAorA2()
	{
		return AddonCatalog.IsFtpSftpAvailable() && (IsStandardEdition() || IsNotEditionB());
	}

	public static bool CanUseNkStandard()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return AddonCatalog.IsFtpSftpAvailable() && IsStandardEdition();
	}

	public static bool CanUseFallback()
	{
		if (IsEditionA())
		{
			return false;
		}
		return IsStandardEdition() || IsEditionB();
	}

	public static bool CanUseStandardOnly()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return IsStandardEdition();
	}

	public static bool IsAlwaysOn()
	{
		return true;
	}

	/// <summary>
	/// CanUseLocal, CanUseOffline, CanUseCache and CanUseSearch deny edition B only; edition A is
	/// allowed.
	/// </summary>
	public static bool CanUseLocal()
	{
		if (IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool CanUseOffline()
	{
		if (IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool CanUseCache()
	{
		if (IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool CanUseSearch()
	{
		if (IsEditionB())
		{
			return false;
		}
		return true;
	}

	public static bool RunsProbe()
	{
		IsEditionB();
		return false;
	}

	public static bool IsReady()
	{
		return true;
	}

	public static bool CanUseCloudSync()
	{
		if (IsEditionA() || IsEditionB())
		{
			return false;
		}
		return true;
	}
}
