namespace TorbeRo.Explorer.Console.Properties {
    using System;
    
    
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Этот класс создан автоматически классом StronglyTypedResourceBuilder
    // с помощью такого средства, как ResGen или Visual Studio.
    // Чтобы добавить или удалить член, измените файл .ResX и снова запустите ResGen
    // с параметром /str или перестройте свой проект VS.
    public partial class Resources {
        public static string strOriginalDateModifiedDescription => ResourceManager.GetString("strOriginalDateModifiedDescription", resourceCulture);
        
        public static string strOriginalFileName => ResourceManager.GetString("strOriginalFileName", resourceCulture);

        public static string strOriginalFileNameDescription => ResourceManager.GetString("strOriginalFileNameDescription", resourceCulture);
        
        public static string strOriginalSize => ResourceManager.GetString("strOriginalSize", resourceCulture);

        public static string strOriginalSizeDescription => ResourceManager.GetString("strOriginalSizeDescription", resourceCulture);
        
        public static string strOriginBucket => ResourceManager.GetString("strOriginBucket", resourceCulture);
        
        public static string strOriginDescription => ResourceManager.GetString("strOriginDescription", resourceCulture);
        
        public static string strOriginDNSWarning => ResourceManager.GetString("strOriginDNSWarning", resourceCulture);
        
        public static string strOriginHttpsWarning => ResourceManager.GetString("strOriginHttpsWarning", resourceCulture);
        
        public static string strOriginHttpWarning => ResourceManager.GetString("strOriginHttpWarning", resourceCulture);
        
        public static string strOriginNonS3 => ResourceManager.GetString("strOriginNonS3", resourceCulture);
        
        public static string strOriginPolicyProtocolNote => ResourceManager.GetString("strOriginPolicyProtocolNote", resourceCulture);
        
        public static string strOriginSummary => ResourceManager.GetString("strOriginSummary", resourceCulture);
        
        public static string strOriginSummaryBucket => ResourceManager.GetString("strOriginSummaryBucket", resourceCulture);
        
        public static string strOriginTemplate => ResourceManager.GetString("strOriginTemplate", resourceCulture);
        
        public static string strOverwriteExistingFiles => ResourceManager.GetString("strOverwriteExistingFiles", resourceCulture);
        
        public static string strOwner => ResourceManager.GetString("strOwner", resourceCulture);
        
        public static string strOwnerID => ResourceManager.GetString("strOwnerID", resourceCulture);
        
        public static string strOwnerIDDescription => ResourceManager.GetString("strOwnerIDDescription", resourceCulture);
        
        public static string strOwnerIDDescriptionAzure => ResourceManager.GetString("strOwnerIDDescriptionAzure", resourceCulture);
        
        public static string strOwnerName => ResourceManager.GetString("strOwnerName", resourceCulture);
        
        public static string strOwnerNameDescription => ResourceManager.GetString("strOwnerNameDescription", resourceCulture);
        
        public static string strOwnerNameDescriptionAzure => ResourceManager.GetString("strOwnerNameDescriptionAzure", resourceCulture);
        
        public static string strPartial => ResourceManager.GetString("strPartial", resourceCulture);
        
        public static string strPassword => ResourceManager.GetString("strPassword", resourceCulture);
        
        public static string strPasswordAndConfirtmAreNotIdentical => ResourceManager.GetString("strPasswordAndConfirtmAreNotIdentical", resourceCulture);
        
        public static string strPasswordCannotBeBlank => ResourceManager.GetString("strPasswordCannotBeBlank", resourceCulture);
        
        public static string strPasswordCantBeEmpty => ResourceManager.GetString("strPasswordCantBeEmpty", resourceCulture);
        
        public static string strPasswordIsInvalid => ResourceManager.GetString("strPasswordIsInvalid", resourceCulture);
        
        public static string strPasswordsDoNotMatch => ResourceManager.GetString("strPasswordsDoNotMatch", resourceCulture);
        
        public static string strPasswordsNotEquals => ResourceManager.GetString("strPasswordsNotEquals", resourceCulture);
        
        public static string strPath => ResourceManager.GetString("strPath", resourceCulture);
        
        public static string strPause => ResourceManager.GetString("strPause", resourceCulture);
        
        public static string strPauseQueue => ResourceManager.GetString("strPauseQueue", resourceCulture);
        
        public static string strPendingToCool => ResourceManager.GetString("strPendingToCool", resourceCulture);
        
        public static string strPendingToHot => ResourceManager.GetString("strPendingToHot", resourceCulture);
        
        public static string strPercentCompleted => ResourceManager.GetString("strPercentCompleted", resourceCulture);
        
        public static string strPercents => ResourceManager.GetString("strPercents", resourceCulture);
        
        public static string strPleaseEnterDescriptionHere => ResourceManager.GetString("strPleaseEnterDescriptionHere", resourceCulture);
        
        public static string strPoints => ResourceManager.GetString("strPoints", resourceCulture);
        
        public static string strPolicies => ResourceManager.GetString("strPolicies", resourceCulture);
        
        public static string strPoliciesDescription => ResourceManager.GetString("strPoliciesDescription", resourceCulture);
        
        public static string strPolicyFullControlOnBucket => ResourceManager.GetString("strPolicyFullControlOnBucket", resourceCulture);
        
        public static string strPolicyFullControlOnS3 => ResourceManager.GetString("strPolicyFullControlOnS3", resourceCulture);
        
        public static string strPolicyReadOnlyAccess => ResourceManager.GetString("strPolicyReadOnlyAccess", resourceCulture);
        
        public static string strPolicyReadWriteAccess => ResourceManager.GetString("strPolicyReadWriteAccess", resourceCulture);
        
        public static string strPolicyUserMBS => ResourceManager.GetString("strPolicyUserMBS", resourceCulture);
        
        public static string strPolicyWasModified => ResourceManager.GetString("strPolicyWasModified", resourceCulture);
        
        public static string strPolicyWizard => ResourceManager.GetString("strPolicyWizard", resourceCulture);
        
        public static string strPolicyWizardProgressTitle => ResourceManager.GetString("strPolicyWizardProgressTitle", resourceCulture);
        
        public static string strPolicyWizardSummaryTitle => ResourceManager.GetString("strPolicyWizardSummaryTitle", resourceCulture);
        
        public static string strPolicyWizardWelcomeDescription => ResourceManager.GetString("strPolicyWizardWelcomeDescription", resourceCulture);
        
        public static string strPolicyWizardWelcomeTitle => ResourceManager.GetString("strPolicyWizardWelcomeTitle", resourceCulture);
        
        public static string strPortIncorrect => ResourceManager.GetString("strPortIncorrect", resourceCulture);
        
        public static string strPreparing => ResourceManager.GetString("strPreparing", resourceCulture);
        
        public static string strPreparingToListingFiles => ResourceManager.GetString("strPreparingToListingFiles", resourceCulture);
        
        public static string strPrincipal => ResourceManager.GetString("strPrincipal", resourceCulture);
        
        public static string strPrivateContentSummary => ResourceManager.GetString("strPrivateContentSummary", resourceCulture);
        
        public static string strPrivateContentSummaryDisabled => ResourceManager.GetString("strPrivateContentSummaryDisabled", resourceCulture);
        
        public static string strPrivateContentSummaryEnabled => ResourceManager.GetString("strPrivateContentSummaryEnabled", resourceCulture);
        
        public static string strPrivateContentSummaryMeAsSigner => ResourceManager.GetString("strPrivateContentSummaryMeAsSigner", resourceCulture);
        
        public static string strPrivateContentSummaryOriginId => ResourceManager.GetString("strPrivateContentSummaryOriginId", resourceCulture);
        
        public static string strPrivateContentSummarySigners => ResourceManager.GetString("strPrivateContentSummarySigners", resourceCulture);
        
        public static string strPrivateKeyFilesFilter => ResourceManager.GetString("strPrivateKeyFilesFilter", resourceCulture);
        
        public static string strPrivateKeyNotSpecified => ResourceManager.GetString("strPrivateKeyNotSpecified", resourceCulture);
        
        public static string strPrivateKeySpecified => ResourceManager.GetString("strPrivateKeySpecified", resourceCulture);
        
        public static string strProductIsNotActivated => ResourceManager.GetString("strProductIsNotActivated", resourceCulture);
        
        public static string strProductIsNotRegistered => ResourceManager.GetString("strProductIsNotRegistered", resourceCulture);
        
        public static string strProductNameAzure => ResourceManager.GetString("strProductNameAzure", resourceCulture);
        
        public static string strProductNameDefault => ResourceManager.GetString("strProductNameDefault", resourceCulture);
        
        public static string strProductNameFreeware => ResourceManager.GetString("strProductNameFreeware", resourceCulture);
        
        public static string strProductNameGoogle => ResourceManager.GetString("strProductNameGoogle", resourceCulture);
        
        public static string strProductNameOpenStack => ResourceManager.GetString("strProductNameOpenStack", resourceCulture);
        
        public static string strProductNameTrial => ResourceManager.GetString("strProductNameTrial", resourceCulture);
        
        public static string strProductRegisteredSuccessfully => ResourceManager.GetString("strProductRegisteredSuccessfully", resourceCulture);
        
        public static string strProviderId => ResourceManager.GetString("strProviderId", resourceCulture);
        
        public static string strProviderIdIsIncorrect => ResourceManager.GetString("strProviderIdIsIncorrect", resourceCulture);
        
        public static string strProviderIdWizardDescription => ResourceManager.GetString("strProviderIdWizardDescription", resourceCulture);
        
        public static string strProviderIdWizardTitle => ResourceManager.GetString("strProviderIdWizardTitle", resourceCulture);
        
        public static string strPurchaseProduct => ResourceManager.GetString("strPurchaseProduct", resourceCulture);
        
        public static string strQuestion => ResourceManager.GetString("strQuestion", resourceCulture);
        
        public static string strQuestionCopy => ResourceManager.GetString("strQuestionCopy", resourceCulture);
        
        public static string strQuestionCreateFolder => ResourceManager.GetString("strQuestionCreateFolder", resourceCulture);
        
        public static string strQuestionDelete => ResourceManager.GetString("strQuestionDelete", resourceCulture);
        
        public static string strQuestionDeletePermanently => ResourceManager.GetString("strQuestionDeletePermanently", resourceCulture);
        
        public static string strQuestionExecute => ResourceManager.GetString("strQuestionExecute", resourceCulture);
        
        public static string strQuestionMove => ResourceManager.GetString("strQuestionMove", resourceCulture);
        
        public static string strQuestionMultiCopy => ResourceManager.GetString("strQuestionMultiCopy", resourceCulture);
        
        public static string strQuestionMultiCopyInFolder => ResourceManager.GetString("strQuestionMultiCopyInFolder", resourceCulture);
        
        public static string strQuestionMultiDelete => ResourceManager.GetString("strQuestionMultiDelete", resourceCulture);
        
        public static string strQuestionMultiMove => ResourceManager.GetString("strQuestionMultiMove", resourceCulture);

        public static string strQuestionResumeQueue => ResourceManager.GetString("strQuestionResumeQueue", resourceCulture);
        
        public static string strQuestionMultiMoveInFolder => ResourceManager.GetString("strQuestionMultiMoveInFolder", resourceCulture);
        
        public static string strQuestionMultiOperations => ResourceManager.GetString("strQuestionMultiOperations", resourceCulture);
        
        public static string strQuestionMultiRename => ResourceManager.GetString("strQuestionMultiRename", resourceCulture);
        
        public static string strQuestionRename => ResourceManager.GetString("strQuestionRename", resourceCulture);
        
        public static string strQuestionRestoreVersion => ResourceManager.GetString("strQuestionRestoreVersion", resourceCulture);
        
        public static string strQuestionSetHttpHeaders => ResourceManager.GetString("strQuestionSetHttpHeaders", resourceCulture);
        
        public static string strQueueMode => ResourceManager.GetString("strQueueMode", resourceCulture);
        
        public static string strRC2 => ResourceManager.GetString("strRC2", resourceCulture);
        
        public static string strRead => ResourceManager.GetString("strRead", resourceCulture);
        
        public static string strReadACP => ResourceManager.GetString("strReadACP", resourceCulture);
        
        public static string strReady => ResourceManager.GetString("strReady", resourceCulture);
        
        public static string strRedistributablePackagex64 => ResourceManager.GetString("strRedistributablePackagex64", resourceCulture);
        
        public static string strRedistributablePackagex64Link => ResourceManager.GetString("strRedistributablePackagex64Link", resourceCulture);
        
        public static string strRedistributablePackagex86 => ResourceManager.GetString("strRedistributablePackagex86", resourceCulture);
        
        public static string strRedistributablePackagex86Link => ResourceManager.GetString("strRedistributablePackagex86Link", resourceCulture);
        
        public static string strReducedRedundancyStorage => ResourceManager.GetString("strReducedRedundancyStorage", resourceCulture);
        
        public static string strRefresh => ResourceManager.GetString("strRefresh", resourceCulture);
        
        public static string strRegister => ResourceManager.GetString("strRegister", resourceCulture);
        
        public static string strRegisteredAccounts => ResourceManager.GetString("strRegisteredAccounts", resourceCulture);
        
        public static string strRegisteredAzureAccounts => ResourceManager.GetString("strRegisteredAzureAccounts", resourceCulture);
        
        public static string strRegisteredClodoAccounts => ResourceManager.GetString("strRegisteredClodoAccounts", resourceCulture);
        
        public static string strRegisteredCloudianAccounts => ResourceManager.GetString("strRegisteredCloudianAccounts", resourceCulture);
        
        public static string strRegisteredConnectriaAccounts => ResourceManager.GetString("strRegisteredConnectriaAccounts", resourceCulture);
        
        public static string strRegisteredConstantAccounts => ResourceManager.GetString("strRegisteredConstantAccounts", resourceCulture);
        
        public static string strRegisteredDreamObjectsAccounts => ResourceManager.GetString("strRegisteredDreamObjectsAccounts", resourceCulture);
        
        public static string strRegisteredDunkelAccounts => ResourceManager.GetString("strRegisteredDunkelAccounts", resourceCulture);
        
        public static string strRegisteredEasyStorageAccounts => ResourceManager.GetString("strRegisteredEasyStorageAccounts", resourceCulture);
        
        public static string strRegisteredFtpAccounts => ResourceManager.GetString("strRegisteredFtpAccounts", resourceCulture);
        
        public static string strRegisteredGDocsStorage => ResourceManager.GetString("strRegisteredGDocsStorage", resourceCulture);
        
        public static string strRegisteredGoogleStorage => ResourceManager.GetString("strRegisteredGoogleStorage", resourceCulture);
        
        public static string strRegisteredGreenQloudAccounts => ResourceManager.GetString("strRegisteredGreenQloudAccounts", resourceCulture);
        
        public static string strRegisteredHaylixAccounts => ResourceManager.GetString("strRegisteredHaylixAccounts", resourceCulture);
        
        public static string strRegisteredHostEuropeAccounts => ResourceManager.GetString("strRegisteredHostEuropeAccounts", resourceCulture);
        
        public static string strRegisteredHPCloudAccounts => ResourceManager.GetString("strRegisteredHPCloudAccounts", resourceCulture);
        
        public static string strRegisteredKeyIsNotValid => ResourceManager.GetString("strRegisteredKeyIsNotValid", resourceCulture);
        
        public static string strRegisteredNirvanixAccounts => ResourceManager.GetString("strRegisteredNirvanixAccounts", resourceCulture);
        
        public static string strRegisteredOpenStackAccounts => ResourceManager.GetString("strRegisteredOpenStackAccounts", resourceCulture);
        
        public static string strRegisteredRackspaceAccounts => ResourceManager.GetString("strRegisteredRackspaceAccounts", resourceCulture);
        
        public static string strRegisteredS3Accounts => ResourceManager.GetString("strRegisteredS3Accounts", resourceCulture);
        
        public static string strRegisteredScalityAccounts => ResourceManager.GetString("strRegisteredScalityAccounts", resourceCulture);
        
        public static string strRegisteredSeewebAccounts => ResourceManager.GetString("strRegisteredSeewebAccounts", resourceCulture);
        
        public static string strRegisteredStorageAccounts => ResourceManager.GetString("strRegisteredStorageAccounts", resourceCulture);
        
        public static string strRegisteredTiscaliAccounts => ResourceManager.GetString("strRegisteredTiscaliAccounts", resourceCulture);
        
        public static string strRegisteredTo => ResourceManager.GetString("strRegisteredTo", resourceCulture);
        
        public static string strRegisteredWalrusAccounts => ResourceManager.GetString("strRegisteredWalrusAccounts", resourceCulture);
        
        public static string strRegisterProductCancel => ResourceManager.GetString("strRegisterProductCancel", resourceCulture);
        
        public static string strRegisterProductRegisterLater => ResourceManager.GetString("strRegisterProductRegisterLater", resourceCulture);
        
        public static string strRegisterWithTorbeRo => ResourceManager.GetString("strRegisterWithTorbeRo", resourceCulture);
        
        public static string strRehydration => ResourceManager.GetString("strRehydration", resourceCulture);
        
        public static string strReleaseLicenseMessage => ResourceManager.GetString("strReleaseLicenseMessage", resourceCulture);
        
        public static string strReleaseLicenseMessage2 => ResourceManager.GetString("strReleaseLicenseMessage2", resourceCulture);
        
        public static string strReleasingLicenseCaption => ResourceManager.GetString("strReleasingLicenseCaption", resourceCulture);
        
        public static string strReleasingLicenseError => ResourceManager.GetString("strReleasingLicenseError", resourceCulture);
        
        public static string strRemove => ResourceManager.GetString("strRemove", resourceCulture);
        
        public static string strRemoveUser => ResourceManager.GetString("strRemoveUser", resourceCulture);
        
        public static string strRename => ResourceManager.GetString("strRename", resourceCulture);
        
        public static string strRenameFileWarning => ResourceManager.GetString("strRenameFileWarning", resourceCulture);
        
        public static string strRenameFolderWarning => ResourceManager.GetString("strRenameFolderWarning", resourceCulture);
        
        public static string strRepositoryUpgradeWaitFormMessage => ResourceManager.GetString("strRepositoryUpgradeWaitFormMessage", resourceCulture);
        
        public static string strRequestingTrial => ResourceManager.GetString("strRequestingTrial", resourceCulture);
        
        public static string strRequestorPay => ResourceManager.GetString("strRequestorPay", resourceCulture);
        
        public static string strRequestorPayDescription => ResourceManager.GetString("strRequestorPayDescription", resourceCulture);
        
        public static string strRequestPayAccessDenied => ResourceManager.GetString("strRequestPayAccessDenied", resourceCulture);
        
        public static string strRequestPayCopy => ResourceManager.GetString("strRequestPayCopy", resourceCulture);
        
        public static string strRequestsLog => ResourceManager.GetString("strRequestsLog", resourceCulture);
        
        public static string strResetConfirmation => ResourceManager.GetString("strResetConfirmation", resourceCulture);
        
        public static string strResource => ResourceManager.GetString("strResource", resourceCulture);
        
        public static string strResourceGroup => ResourceManager.GetString("strResourceGroup", resourceCulture);
        
        public static string strResourceUpper => ResourceManager.GetString("strResourceUpper", resourceCulture);
        
        public static string strRestartConsole => ResourceManager.GetString("strRestartConsole", resourceCulture);
        
        public static string strRestartConsoleNow => ResourceManager.GetString("strRestartConsoleNow", resourceCulture);
        
        public static string strRestoreFromGlacierStorageClass => ResourceManager.GetString("strRestoreFromGlacierStorageClass", resourceCulture);
        
        public static string strRestoreFromGlacierStorageClassDelayed => ResourceManager.GetString("strRestoreFromGlacierStorageClassDelayed", resourceCulture);
        
        public static string strResumableOneDriveUploadOptions => ResourceManager.GetString("strResumableOneDriveUploadOptions", resourceCulture);
        
        public static string strResumableUpload => ResourceManager.GetString("strResumableUpload", resourceCulture);
        
        public static string strResumableUploadOptions => ResourceManager.GetString("strResumableUploadOptions", resourceCulture);
        
        public static string strResumableUploadOptionsOnlyForPro => ResourceManager.GetString("strResumableUploadOptionsOnlyForPro", resourceCulture);
        
        public static System.Windows.Forms.LinkArea strResumableUploadOptionsOnlyForPro_LinkArea => ((System.Windows.Forms.LinkArea)(ResourceManager.GetObject("strResumableUploadOptionsOnlyForPro_LinkArea", resourceCulture)));
        
        public static string strResume => ResourceManager.GetString("strResume", resourceCulture);
        
        public static string strResumeQueue => ResourceManager.GetString("strResumeQueue", resourceCulture);
        
        public static string strRetainUntilDateWithPlaceholder => ResourceManager.GetString("strRetainUntilDateWithPlaceholder", resourceCulture);
        
        public static string strRetentionModeWithPlaceholder => ResourceManager.GetString("strRetentionModeWithPlaceholder", resourceCulture);
        
        public static string strRetrievalStatus => ResourceManager.GetString("strRetrievalStatus", resourceCulture);
        
        public static string strRetrievalStatusDescription => ResourceManager.GetString("strRetrievalStatusDescription", resourceCulture);
        
        public static string strRetrievingData => ResourceManager.GetString("strRetrievingData", resourceCulture);
        
        public static string strRetrievingDataCancel => ResourceManager.GetString("strRetrievingDataCancel", resourceCulture);
        
        public static string strRetrievingDataCompared => ResourceManager.GetString("strRetrievingDataCompared", resourceCulture);
        
        public static string strRetrievingDataLoaded => ResourceManager.GetString("strRetrievingDataLoaded", resourceCulture);
        
        public static string strRetrievingDataLoadedCancel => ResourceManager.GetString("strRetrievingDataLoadedCancel", resourceCulture);
        
        public static string strRetry => ResourceManager.GetString("strRetry", resourceCulture);
        
        public static string strRetryFailedTasks => ResourceManager.GetString("strRetryFailedTasks", resourceCulture);
        
        public static string strRetypePasswordEncryption => ResourceManager.GetString("strRetypePasswordEncryption", resourceCulture);
        
        public static string strRevision => ResourceManager.GetString("strRevision", resourceCulture);
        
        public static string strRuleAllFiles => ResourceManager.GetString("strRuleAllFiles", resourceCulture);
        
        public static string strRuleAnyBucket => ResourceManager.GetString("strRuleAnyBucket", resourceCulture);
        
        public static string strRuleAnyCloudFront => ResourceManager.GetString("strRuleAnyCloudFront", resourceCulture);
        
        public static string strRuleAnyContainer => ResourceManager.GetString("strRuleAnyContainer", resourceCulture);
        
        public static string strRuleAnyVault => ResourceManager.GetString("strRuleAnyVault", resourceCulture);
        
        public static string strRuleCompress => ResourceManager.GetString("strRuleCompress", resourceCulture);
        
        public static string strRuleEncrypt => ResourceManager.GetString("strRuleEncrypt", resourceCulture);
        
        public static string strRuleExceptCloudFront => ResourceManager.GetString("strRuleExceptCloudFront", resourceCulture);
        
        public static string strRuleExcludeBucket => ResourceManager.GetString("strRuleExcludeBucket", resourceCulture);
        
        public static string strRuleExcludeContainer => ResourceManager.GetString("strRuleExcludeContainer", resourceCulture);
        
        public static string strRuleExcludeVaults => ResourceManager.GetString("strRuleExcludeVaults", resourceCulture);
        
        public static string strRuleFilesExceptTypes => ResourceManager.GetString("strRuleFilesExceptTypes", resourceCulture);
        
        public static string strRuleFilesOfTypes => ResourceManager.GetString("strRuleFilesOfTypes", resourceCulture);
        
        public static string strRuleHttpHeaders => ResourceManager.GetString("strRuleHttpHeaders", resourceCulture);
        
        public static string strRuleIncludeBucket => ResourceManager.GetString("strRuleIncludeBucket", resourceCulture);
        
        public static string strRuleIncludeContainer => ResourceManager.GetString("strRuleIncludeContainer", resourceCulture);
        
        public static string strRuleIncludeVaults => ResourceManager.GetString("strRuleIncludeVaults", resourceCulture);
        
        public static string strS3 => ResourceManager.GetString("strS3", resourceCulture);
        
        public static string strS3AccelerateDescription => ResourceManager.GetString("strS3AccelerateDescription", resourceCulture);
        
        public static string strS3StatUrl => ResourceManager.GetString("strS3StatUrl", resourceCulture);
        
        public static string strS3Versioning => ResourceManager.GetString("strS3Versioning", resourceCulture);
        
        public static string strSaveACL => ResourceManager.GetString("strSaveACL", resourceCulture);
        
        public static string strSaveLogsFileDialogTitle => ResourceManager.GetString("strSaveLogsFileDialogTitle", resourceCulture);
        
        public static string strSaveManifestFileTitle => ResourceManager.GetString("strSaveManifestFileTitle", resourceCulture);
        
        public static string strSaveSignatureFileTitle => ResourceManager.GetString("strSaveSignatureFileTitle", resourceCulture);
        
        public static string strSaving => ResourceManager.GetString("strSaving", resourceCulture);
        
        public static string strSearching => ResourceManager.GetString("strSearching", resourceCulture);
        
        public static string strSearchingLoaded => ResourceManager.GetString("strSearchingLoaded", resourceCulture);
        
        public static string strSearchResults => ResourceManager.GetString("strSearchResults", resourceCulture);
        
        public static string strSecurityAccessment => ResourceManager.GetString("strSecurityAccessment", resourceCulture);
        
        public static string strSecurityGatewayAccountsDescription => ResourceManager.GetString("strSecurityGatewayAccountsDescription", resourceCulture);
        
        public static string strSelectAccount => ResourceManager.GetString("strSelectAccount", resourceCulture);
        
        public static string strSelectAction => ResourceManager.GetString("strSelectAction", resourceCulture);
        
        public static string strSelectBucketsDescription => ResourceManager.GetString("strSelectBucketsDescription", resourceCulture);
        
        public static string strSelectBucketsText => ResourceManager.GetString("strSelectBucketsText", resourceCulture);
        
        public static string strSelectContainers => ResourceManager.GetString("strSelectContainers", resourceCulture);
        
        public static string strSelectContainersDescription => ResourceManager.GetString("strSelectContainersDescription", resourceCulture);
        
        public static string strSelectedBuckets => ResourceManager.GetString("strSelectedBuckets", resourceCulture);
        
        public static string strSelectPolicy => ResourceManager.GetString("strSelectPolicy", resourceCulture);
        
        public static string strSelectPreviouslyStoredAccount => ResourceManager.GetString("strSelectPreviouslyStoredAccount", resourceCulture);
        
        public static string strSelectPrincipal => ResourceManager.GetString("strSelectPrincipal", resourceCulture);
    }
}
