/*
 * Builds the set of files attached to a diagnostics report. CreateLicenseInfoFile writes a text
 * file into the configuration folder: it starts from the base report pattern and adds license
 * details chosen by the kind of license in use. GetFileList gathers the application-data log
 * locations, a password-stripped temporary copy of the client configuration, the config queue
 * files, the license data and the certificate exception list. The remaining overrides supply
 * product metadata from OptionsFactory and the license manager, except ProductGuid, which throws.
 */
using System.Collections.Generic;
using System.Text;
using TorbeRo.Client;
using TorbeRo.Explorer.Console.Options;
using Localization;

public	class	DiagnosticsReportProvider
	:
	ReportProviderBase
{

    protected override ReportFileEntry CreateLicenseInfoFile()
    {
        // The report goes in the configuration folder under the application-data path, and that
        // folder is created first if it is missing, because StreamWriter does not create
        // directories.
        ConfigFolder configuration = new ConfigFileInfo(LogService.ApplicationData).Folder;

        if (!System.IO.Directory.Exists(configuration.FullPath))
            System.IO.Directory.CreateDirectory(configuration.FullPath);

        ConfigFileInfo report = new ConfigFileInfo(PathCombiner.Combine(configuration.FullPath, StringTable.pW()));
        // Passing false for append truncates any report left from an earlier run, so the file
        // holds only the current license details.
        using (System.IO.StreamWriter t_writer = new System.IO.StreamWriter(report.FullPath, false))
        {
            StringBuilder descriptionStr = new StringBuilder(base.GetBasicReportPattern(false));
            descriptionStr.AppendLine();

            descriptionStr.AppendLine(StringTable.pw());
            descriptionStr.AppendFormat(StringTable.pX(), LicenseManager2<ProductLicense>.Email);
            descriptionStr.AppendLine();

            // Machine-key licenses report the user e-mail from LicenseData, and the subscription
            // level is not consulted. Otherwise File and Trial licenses also write the serial
            // number, Web, Curated and MSP write a single line, and any other level adds nothing
            // after the e-mail line.
            if (LicenseManager2<ProductLicense>.IsMachineKey)
            {
                descriptionStr.AppendFormat(StringTable.px(), LicenseData.Instance.UserEmail);
                descriptionStr.AppendLine();
            }
            else
            {
                // The cast requires the license manager to be an ActivationClient; any other
                // manager type throws InvalidCastException here.
                switch (((ActivationClient)LicenseManager2<ProductLicense>.Manager).GetLicenseType())
                {
                    case SubscriptionLevel.APPCONSOLE_File:
                        descriptionStr.AppendLine(StringTable.pY());
                        descriptionStr.AppendFormat(StringTable.py(), LicenseManager2<ProductLicense>.SerialNumber);
                        descriptionStr.AppendLine();
                        break;
                    case SubscriptionLevel.APPCONSOLE_Web:
                        descriptionStr.AppendLine(StringTable.pZ());
                        break;
                    case SubscriptionLevel.APPCONSOLE_Trial:
                        descriptionStr.AppendLine(StringTable.pz());
                        descriptionStr.AppendFormat(StringTable.py(), LicenseManager2<ProductLicense>.SerialNumber);
                        descriptionStr.AppendLine();
                        break;
                    case SubscriptionLevel.APPCONSOLE_Curated:
                        descriptionStr.AppendLine(StringTable.QA());
                        break;
                    case SubscriptionLevel.APPCONSOLE_MSP:
                        descriptionStr.AppendLine(StringTable.Qa());
                        break;
                }
            }

            t_writer.Write(descriptionStr.ToString());
        }

        return new ReportFileEntry(report.FullPath, null, false);
    }

    protected override IEnumerable<ReportFileEntry> GetFiles(bool uploadLogs)
    {
        // uploadLogs is ignored, so the same file list is returned whether or not logs are
        // requested.
        return this.GetFileList();
    }

    protected override IEnumerable<ReportFileEntry> GetFileList()
    {

        List<ReportFileEntry> reports = new List<ReportFileEntry>();

		// Only these two application-data locations are added with true as the last argument;
		// every later entry passes false.
		AddReportToList(LogService.ApplicationData, reports, true);
		AddReportToList(LogService.ApplicationData + StringTable.QB(), reports, true);

        ConfigFileInfo clientConfiguration = new ConfigFileInfo(OptionsFactory.PathToConfig);
		if (clientConfiguration.Exists)
        {
			// The configuration is not attached directly. Its text is read, passwords are
			// stripped, the result goes to a uniquely named temporary file, and that file is
			// attached under the original file name and lock state.
			string tempConfigPath = ConfigContentProcessor.CreateUniqueFileName();
			using (System.IO.StreamReader readConfigStream = new System.IO.StreamReader(OptionsFactory.PathToConfig))
			{
				using (System.IO.StreamWriter tempConfigWriter = new System.IO.StreamWriter(tempConfigPath))
				{
					string tempConfig = ConfigContentProcessor.RemovePasswordsFromConfig(readConfigStream.ReadToEnd(), null);
					tempConfigWriter.Write(tempConfig);
				}
			}
			reports.Add(new ReportFileEntry(tempConfigPath, clientConfiguration.Filename, clientConfiguration.IsLocked, true));
		}

		AddReportToList(OptionsFactory.PathToConfigQueue, reports, false);
		AddReportToList(OptionsFactory.PathToConfigQueue2, reports, false);

        AddReportToList(LicenseData.PathToLicenseData, reports, false);
        AddReportToList(OptionsFactory.PathToSSLCerificateExceptions, reports, false);

        return reports;
    }

    protected override System.Guid ProductGuid
    {
        // Reading this property always throws NotSupportedException, so the base class must not
        // depend on a product GUID for this provider.
        get { throw new System.NotSupportedException(); }
    }

    protected override bool SupportsUpdates
    {
        get { return false; }
    }

	protected override string ProductId
	{
		get
		{
            return OptionsFactory.ProductID;
		}
	}

    protected override string ActivationKey
    {
        get { return LicenseData.Instance.ActivateKey; }
    }

    protected override string ProductCode()
    {
        // The product code reported here is the licensed e-mail address, not a separate value.
        return LicenseManager2<ProductLicense>.Email;
    }

    protected override string ProductEdition()
    {
        return LicenseManager2<ProductLicense>.Edition;
    }

    protected override string ProductAlias
    {
	    get { return OptionsFactory.ProductAlias; }
    }

    protected override string ProductName
    {
	    get { return OptionsFactory.ProductName; }
    }

    protected override IEnumerable<ReportFileEntry> GetAdditionalFiles()
    {
        // Returns an empty list rather than null, so callers can enumerate it without checks.
        return new List<ReportFileEntry>();
    }

    protected override System.Version ProductVersion
    {
		get { return OptionsFactory.GetProductVersion(); }
	}
}
