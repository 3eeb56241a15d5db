namespace TorbeRo.Explorer.Console.Properties {
    using System;
    
    
    public partial class Resources {
        
        /// <summary>
        ///   Looks up a localized string similar to Hide from queue.
        /// </summary>
        public static string strHideQueue {
            get {
                return ResourceManager.GetString("strHideQueue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to High Level.
        /// </summary>
        public static string strHighLevel {
            get {
                return ResourceManager.GetString("strHighLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Home.
        /// </summary>
        public static string strHome {
            get {
                return ResourceManager.GetString("strHome", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;object type=&apos;application/x-shockwave-flash&apos; data=&apos;http://releases.flowplayer.org/swf/flowplayer-3.2.2.swf&apos; width=&apos;{1}&apos; height=&apos;{2}&apos; bgcolor=&apos;FFFFFF&apos;&gt;
        ///    &lt;param name=&apos;movie&apos; value=&apos;http://releases.flowplayer.org/swf/flowplayer-3.2.2.swf&apos; /&gt;
        ///
        ///    &lt;param name = &quot;flashvars&quot; value=&apos;config={{&quot;playerId&quot;:&quot;p&quot;,&quot;clip&quot;:{{&quot;url&quot;:&quot;{0}&quot;,&quot;autoPlay&quot;:true,&quot;autoBuffering&quot;:true,&quot;scaling&quot;:&quot;fit&quot;}},&quot;viral&quot;:{{&quot;email&quot;:false,&quot;share&quot;:false,&quot;embed&quot;:false}},&quot;canvas&quot;:{{&quot;backgroundColor&quot;:&quot;#888888&quot;,&quot;backgroundGradient&quot;:&quot;none&quot;}}}}&apos;/&gt;
        ///    &lt;param name = &quot;allowscriptaccess&quot; value=&quot;always&quot;/&gt;
        ///    &lt;param name = &quot;allowFullScreen&quot; value=&quot;true&quot;/&gt;
        ///&lt;/object&gt; 
        ///.
        /// </summary>
        public static string strHtmlStreamingTemplate {
            get {
                return ResourceManager.GetString("strHtmlStreamingTemplate", resourceCulture);
            }
        }
        
        public static string strIamGroups {
            get {
                return ResourceManager.GetString("strIamGroups", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to IAM Policy.
        /// </summary>
        public static string strIAMPolicy {
            get {
                return ResourceManager.GetString("strIAMPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activate.
        /// </summary>
        public static string strIamUserAccessKeyManager_ActivateButtonText {
            get {
                return ResourceManager.GetString("strIamUserAccessKeyManager_ActivateButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Activating of the IAM User Key &apos;{0}&apos; requires changing your Cloud Explorer account secret key.
        ///
        ///Do you want to change the secret key now?.
        /// </summary>
        public static string strIamUserAccessKeyManager_ActivateKeyConfirmation {
            get {
                return ResourceManager.GetString("strIamUserAccessKeyManager_ActivateKeyConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivate.
        /// </summary>
        public static string strIamUserAccessKeyManager_DeactivateButtonText {
            get {
                return ResourceManager.GetString("strIamUserAccessKeyManager_DeactivateButtonText", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Deactivating of the IAM User Key &apos;{0}&apos; requires changing your Cloud Explorer account secret key.
        ///
        ///Do you want to change the secret key now?.
        /// </summary>
        public static string strIamUserAccessKeyManager_DeactivateKeyConfirmation {
            get {
                return ResourceManager.GetString("strIamUserAccessKeyManager_DeactivateKeyConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to permanently delete the IAM User Key &apos;{0}&apos;?.
        /// </summary>
        public static string strIamUserAccessKeyManager_DeleteKeyConfirmation {
            get {
                return ResourceManager.GetString("strIamUserAccessKeyManager_DeleteKeyConfirmation", resourceCulture);
            }
        }
        
        public static string strIamUsers {
            get {
                return ResourceManager.GetString("strIamUsers", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ignore.
        /// </summary>
        public static string strIgnore {
            get {
                return ResourceManager.GetString("strIgnore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save manifest.
        /// </summary>
        public static string strImportExportWizard_SaveButtonText_SaveManifest {
            get {
                return ResourceManager.GetString("strImportExportWizard_SaveButtonText_SaveManifest", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save signature.
        /// </summary>
        public static string strImportExportWizard_SaveButtonText_SaveSignature {
            get {
                return ResourceManager.GetString("strImportExportWizard_SaveButtonText_SaveSignature", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Export request based on job settings.
        /// </summary>
        public static string strImportExportWizard_Welcome_CreateExportDescription {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_CreateExportDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export job wizard.
        /// </summary>
        public static string strImportExportWizard_Welcome_CreateExportTitle {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_CreateExportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Import request based on job settings.
        /// </summary>
        public static string strImportExportWizard_Welcome_CreateImportDescription {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_CreateImportDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import job wizard.
        /// </summary>
        public static string strImportExportWizard_Welcome_CreateImportTitle {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_CreateImportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Export request and Export manifest fil [rest of string was truncated]&quot;;.
        /// </summary>
        public static string strImportExportWizard_Welcome_Export_CreateJobStepDescription {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_Export_CreateJobStepDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create Import request and Import manifest file e [rest of string was truncated]&quot;;.
        /// </summary>
        public static string strImportExportWizard_Welcome_Import_CreateJobStepDescription {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_Import_CreateJobStepDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to You can update export job settings and re-create Export and Manifest documents. After that please submit them to Support@amazon.com to proceed with We [rest of string was truncated]&quot;;.
        /// </summary>
        public static string strImportExportWizard_Welcome_UpdateDescription {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_UpdateDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Export job wizard.
        /// </summary>
        public static string strImportExportWizard_Welcome_UpdateExportTitle {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_UpdateExportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import job wizard.
        /// </summary>
        public static string strImportExportWizard_Welcome_UpdateImportTitle {
            get {
                return ResourceManager.GetString("strImportExportWizard_Welcome_UpdateImportTitle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import job has been created.
        /// </summary>
        public static string strImportJobHasBeenCreated {
            get {
                return ResourceManager.GetString("strImportJobHasBeenCreated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import was canceled by User.
        /// </summary>
        public static string strImportWasCanceledByUser {
            get {
                return ResourceManager.GetString("strImportWasCanceledByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Import Wizard.
        /// </summary>
        public static string strImportWizardName {
            get {
                return ResourceManager.GetString("strImportWizardName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In.
        /// </summary>
        public static string strIn {
            get {
                return ResourceManager.GetString("strIn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In {0} days.
        /// </summary>
        public static string strInDays {
            get {
                return ResourceManager.GetString("strInDays", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inherit CloudFront Distribution.
        /// </summary>
        public static string strInheritCloudFront {
            get {
                return ResourceManager.GetString("strInheritCloudFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Inherit permissions from parent folder.
        /// </summary>
        public static string strInheritPermissions {
            get {
                return ResourceManager.GetString("strInheritPermissions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;In Progress...&lt;/b&gt;.
        /// </summary>
        public static string strInProgress {
            get {
                return ResourceManager.GetString("strInProgress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to In {0} second(s).
        /// </summary>
        public static string strInSecond {
            get {
                return ResourceManager.GetString("strInSecond", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Storage settings.
        /// </summary>
        public static string strInstancePanelStorageSettings {
            get {
                return ResourceManager.GetString("strInstancePanelStorageSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Interrupted by user.
        /// </summary>
        public static string strInterruptedByUser {
            get {
                return ResourceManager.GetString("strInterruptedByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalidation.
        /// </summary>
        public static string strInvalidation {
            get {
                return ResourceManager.GetString("strInvalidation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to send a request to invalidate the selected files?.
        /// </summary>
        public static string strInvalidationConfirmation {
            get {
                return ResourceManager.GetString("strInvalidationConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Do you want to send a request to invalidate some files in the &apos;{0}&apos; distribution?.
        /// </summary>
        public static string strInvalidationDistributionConfirmation {
            get {
                return ResourceManager.GetString("strInvalidationDistributionConfirmation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A list of recent CloudFront invalidations and their status. It takes approximately 15 minutes for CloudFront to propagate an invalidation to all nodes.
        ///
        ///.
        /// </summary>
        public static string strInvalidationListDescription {
            get {
                return ResourceManager.GetString("strInvalidationListDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The e-mail address you provided is invalid. Please fix it in order to proceed.
        /// </summary>
        public static string strInvalidEMailAddress {
            get {
                return ResourceManager.GetString("strInvalidEMailAddress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license has expired. The link cannot be opened..
        /// </summary>
        public static string strIsExpired {
            get {
                return ResourceManager.GetString("strIsExpired", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note, since this is a multi-threaded archive, syncing directories may be slow due to the file format.
        /// </summary>
        public static string strIsMultiArchive {
            get {
                return ResourceManager.GetString("strIsMultiArchive", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} is not registered. Please register it to use notes encryption feature.
        /// </summary>
        public static string strIsNotLicensed {
            get {
                return ResourceManager.GetString("strIsNotLicensed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to not registered.
        /// </summary>
        public static string strIsNotRegistered {
            get {
                return ResourceManager.GetString("strIsNotRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to item.
        /// </summary>
        public static string strItem {
            get {
                return ResourceManager.GetString("strItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to items.
        /// </summary>
        public static string strItems {
            get {
                return ResourceManager.GetString("strItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Item selected.
        /// </summary>
        public static string strItemSelected {
            get {
                return ResourceManager.GetString("strItemSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Items selected.
        /// </summary>
        public static string strItemsSelected {
            get {
                return ResourceManager.GetString("strItemsSelected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Job &apos;{0}&apos; has been updated successfully.
        /// </summary>
        public static string strJobSuccessfullyUpdated {
            get {
                return ResourceManager.GetString("strJobSuccessfullyUpdated", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Json Files Filter.
        /// </summary>
        public static string strJsonFilesFilter {
            get {
                return ResourceManager.GetString("strJsonFilesFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Key.
        /// </summary>
        public static string strKey {
            get {
                return ResourceManager.GetString("strKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to KeyID has not been specified.
        /// </summary>
        public static string strKeyIDNotSpecified {
            get {
                return ResourceManager.GetString("strKeyIDNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Trial expires on:.
        /// </summary>
        public static string strLabelTrialExpiresOn {
            get {
                return ResourceManager.GetString("strLabelTrialExpiresOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last:.
        /// </summary>
        public static string strLast {
            get {
                return ResourceManager.GetString("strLast", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Inventory Date.
        /// </summary>
        public static string strLastInventoryDate {
            get {
                return ResourceManager.GetString("strLastInventoryDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {2018-08-12}.
        /// </summary>
        public static string strLastInventoryDateDescription {
            get {
                return ResourceManager.GetString("strLastInventoryDateDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Last Modified.
        /// </summary>
        public static string strLastModified {
            get {
                return ResourceManager.GetString("strLastModified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {2008-05-13 11:34} or {2008-05-13 11:34:25}.
        /// </summary>
        public static string strLastModifiedDescription {
            get {
                return ResourceManager.GetString("strLastModifiedDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Licensed to:.
        /// </summary>
        public static string strLicensedTo {
            get {
                return ResourceManager.GetString("strLicensedTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to The license has been released successfully.
        /// </summary>
        public static string strLicenseReleasedSuccessfully {
            get {
                return ResourceManager.GetString("strLicenseReleasedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Configuring lifecycle policies is not currently supported for versioning-enabled buckets..
        /// </summary>
        public static string strLifecycleConfigurationIsNotSupportedVersionedBucket {
            get {
                return ResourceManager.GetString("strLifecycleConfigurationIsNotSupportedVersionedBucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not {0}?.
        /// </summary>
        public static string strLinkNotYou {
            get {
                return ResourceManager.GetString("strLinkNotYou", resourceCulture);
            }
        }
        
        public static string strLinkSignUpS3Stat {
            get {
                return ResourceManager.GetString("strLinkSignUpS3Stat", resourceCulture);
            }
        }
        
        public static string strLinkSignUpS3StatCloudFront {
            get {
                return ResourceManager.GetString("strLinkSignUpS3StatCloudFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing buckets....
        /// </summary>
        public static string strListBuckets {
            get {
                return ResourceManager.GetString("strListBuckets", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing Files.
        /// </summary>
        public static string strListingFiles {
            get {
                return ResourceManager.GetString("strListingFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing uploads {0}/{1}(pid={2}, threads={3}) - {4} items found.
        /// </summary>
        public static string strListMultipartUploadForBucketProgressStringFormat {
            get {
                return ResourceManager.GetString("strListMultipartUploadForBucketProgressStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing multipart uploads {0}/{1}(pid={2}, threads={3}) - {4} items found.
        /// </summary>
        public static string strListMultipartUploadForVaultProgressStringFormat {
            get {
                return ResourceManager.GetString("strListMultipartUploadForVaultProgressStringFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing vaults...
        /// </summary>
        public static string strListVaults {
            get {
                return ResourceManager.GetString("strListVaults", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load.
        /// </summary>
        public static string strLoad {
            get {
                return ResourceManager.GetString("strLoad", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Load all records.
        /// </summary>
        public static string strLoadAllRecords {
            get {
                return ResourceManager.GetString("strLoadAllRecords", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading from database.
        /// </summary>
        public static string strLoadingFromDatabase {
            get {
                return ResourceManager.GetString("strLoadingFromDatabase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Loading from database...{0}/{1}/{2}.
        /// </summary>
        public static string strLoadingFromDatabaseCount {
            get {
                return ResourceManager.GetString("strLoadingFromDatabaseCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Location.
        /// </summary>
        public static string strLocation {
            get {
                return ResourceManager.GetString("strLocation", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application started at path: &apos;{0}&apos;.
        /// </summary>
        public static string strLogApplicationStarted {
            get {
                return ResourceManager.GetString("strLogApplicationStarted", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Applying ACL failed for &apos;{0}&apos;.
        /// </summary>
        public static string strLogApplyAclFail {
            get {
                return ResourceManager.GetString("strLogApplyAclFail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Advanced options have been applied.
        /// </summary>
        public static string strLogApplyAdvancedOptions {
            get {
                return ResourceManager.GetString("strLogApplyAdvancedOptions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy-Move settings have been loaded.
        /// </summary>
        public static string strLogApplyCopyMoveSettings {
            get {
                return ResourceManager.GetString("strLogApplyCopyMoveSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to General settings have been loaded.
        /// </summary>
        public static string strLogApplyGeneralSettings {
            get {
                return ResourceManager.GetString("strLogApplyGeneralSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Proxy server settings has been applied.
        /// </summary>
        public static string strLogApplyProxy {
            get {
                return ResourceManager.GetString("strLogApplyProxy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Application started at path &apos;{0}&apos; with parametrs &apos;{1}&apos;.
        /// </summary>
        public static string strLogAppStartWithParams {
            get {
                return ResourceManager.GetString("strLogAppStartWithParams", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempt to close the application from the other thread.
        /// </summary>
        public static string strLogAttemptToCloseApplication {
            get {
                return ResourceManager.GetString("strLogAttemptToCloseApplication", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempt to remove external bucket &apos;{0}&apos;.
        /// </summary>
        public static string strLogAttemptToRemoveExternalBucket {
            get {
                return ResourceManager.GetString("strLogAttemptToRemoveExternalBucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Browse folder.
        /// </summary>
        public static string strLogBrowseFolder {
            get {
                return ResourceManager.GetString("strLogBrowseFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Can&apos;t navigate to &apos;{0}&apos;: {1}.
        /// </summary>
        public static string strLogCantNavigatePath {
            get {
                return ResourceManager.GetString("strLogCantNavigatePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Close splash form.
        /// </summary>
        public static string strLogCloseSplashForm {
            get {
                return ResourceManager.GetString("strLogCloseSplashForm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create S3 Connection.
        /// </summary>
        public static string strLogCreateS3Connection {
            get {
                return ResourceManager.GetString("strLogCreateS3Connection", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &apos;elements&apos; is null.
        /// </summary>
        public static string strLogElementsIsNull {
            get {
                return ResourceManager.GetString("strLogElementsIsNull", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to An error occurred during performing operation. Please rerun operation with enabled logging and send the logs for evaluation..
        /// </summary>
        public static string strLogErrorIsOccurred {
            get {
                return ResourceManager.GetString("strLogErrorIsOccurred", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Event, that settings have been changed.
        /// </summary>
        public static string strLogEventThatSettingsChanged {
            get {
                return ResourceManager.GetString("strLogEventThatSettingsChanged", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to All previous versions of the object will be deleted.
        /// </summary>
        public static string strLogExpireVersion {
            get {
                return ResourceManager.GetString("strLogExpireVersion", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Files Filter.
        /// </summary>
        public static string strLogFilesFilter {
            get {
                return ResourceManager.GetString("strLogFilesFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Getting ACL for bucket &apos;{0}&apos;.
        /// </summary>
        public static string strLogGetAclForBucket {
            get {
                return ResourceManager.GetString("strLogGetAclForBucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging.
        /// </summary>
        public static string strLogging {
            get {
                return ResourceManager.GetString("strLogging", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging captures information about all interactions with the bucket. Keep in mind: this does result in Amazon billable storage usage..
        /// </summary>
        public static string strLoggingNote {
            get {
                return ResourceManager.GetString("strLoggingNote", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging:.
        /// </summary>
        public static string strLoggingSummary {
            get {
                return ResourceManager.GetString("strLoggingSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logging to:.
        /// </summary>
        public static string strLoggingSummaryLogTo {
            get {
                return ResourceManager.GetString("strLoggingSummaryLogTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Logging.
        /// </summary>
        public static string strLoggingSummaryNoLog {
            get {
                return ResourceManager.GetString("strLoggingSummaryNoLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Prefix:.
        /// </summary>
        public static string strLoggingSummaryPrefix {
            get {
                return ResourceManager.GetString("strLoggingSummaryPrefix", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Account Name field shouldn&apos;t be empty..
        /// </summary>
        public static string strLoginCantBeEmpty {
            get {
                return ResourceManager.GetString("strLoginCantBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Incorrect ListViewItem.
        /// </summary>
        public static string strLogIncorrectListViewItem {
            get {
                return ResourceManager.GetString("strLogIncorrectListViewItem", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login profile &apos;{0}&apos; has been deleted successfully.
        /// </summary>
        public static string strLoginProfileDeletedSuccessfully {
            get {
                return ResourceManager.GetString("strLoginProfileDeletedSuccessfully", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Login profile &apos;{0}&apos; doesn&apos;t exists.
        /// </summary>
        public static string strLoginProfileDoesntExists {
            get {
                return ResourceManager.GetString("strLoginProfileDoesntExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid Parameters.
        /// </summary>
        public static string strLogInvalidParameters {
            get {
                return ResourceManager.GetString("strLogInvalidParameters", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Invalid parameters count.
        /// </summary>
        public static string strLogInvalidParametersCount {
            get {
                return ResourceManager.GetString("strLogInvalidParametersCount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Listing bucket: &apos;{0}&apos;.
        /// </summary>
        public static string strLogListingBucket {
            get {
                return ResourceManager.GetString("strLogListingBucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to List size has been set to {0}.
        /// </summary>
        public static string strLogListSizeSetTo {
            get {
                return ResourceManager.GetString("strLogListSizeSetTo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mapi logon fails with error &apos;{0}&apos;.
        /// </summary>
        public static string strLogMapiLogonFails {
            get {
                return ResourceManager.GetString("strLogMapiLogonFails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Attempt to mail fails with error &apos;{0}&apos;.
        /// </summary>
        public static string strLogMapiSendMailFails {
            get {
                return ResourceManager.GetString("strLogMapiSendMailFails", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Try to logon again.
        /// </summary>
        public static string strLogMapiTryToLogonAgain {
            get {
                return ResourceManager.GetString("strLogMapiTryToLogonAgain", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Navigate to path: &apos;{0}&apos;.
        /// </summary>
        public static string strLogNavigatePath {
            get {
                return ResourceManager.GetString("strLogNavigatePath", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Copy.
        /// </summary>
        public static string strLogOnCopy {
            get {
                return ResourceManager.GetString("strLogOnCopy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Delete.
        /// </summary>
        public static string strLogOnDelete {
            get {
                return ResourceManager.GetString("strLogOnDelete", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OnEnterPress.
        /// </summary>
        public static string strLogOnEnterPress {
            get {
                return ResourceManager.GetString("strLogOnEnterPress", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OnMove.
        /// </summary>
        public static string strLogOnMove {
            get {
                return ResourceManager.GetString("strLogOnMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OnRename.
        /// </summary>
        public static string strLogOnRename {
            get {
                return ResourceManager.GetString("strLogOnRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to PageReady is false. WARNING: there may be a future message that will cause a deadlock scenario when a has been received even when Other thread is waiting for completion of the function can be set ot null if another process will be received CreateConnection.
        /// </summary>
        public static string strLogPageReadyWarning {
            get {
                return ResourceManager.GetString("strLogPageReadyWarning", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received elements.
        /// </summary>
        public static string strLogReceivedElements {
            get {
                return ResourceManager.GetString("strLogReceivedElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Received elments.
        /// </summary>
        public static string strLogReceivedElments {
            get {
                return ResourceManager.GetString("strLogReceivedElments", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Return data retrieved.
        /// </summary>
        public static string strLogReturnRetrievedData {
            get {
                return ResourceManager.GetString("strLogReturnRetrievedData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Logs are downloaded.
        /// </summary>
        public static string strLogsAreDownloaded {
            get {
                return ResourceManager.GetString("strLogsAreDownloaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Save Application settings.
        /// </summary>
        public static string strLogSaveAppSettings {
            get {
                return ResourceManager.GetString("strLogSaveAppSettings", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select New FTP....
        /// </summary>
        public static string strLogSelectNewFtp {
            get {
                return ResourceManager.GetString("strLogSelectNewFtp", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Select New Sun Cloud....
        /// </summary>
        public static string strLogSelectNewSun {
            get {
                return ResourceManager.GetString("strLogSelectNewSun", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Show retrieving data.
        /// </summary>
        public static string strLogShowRetrievingData {
            get {
                return ResourceManager.GetString("strLogShowRetrievingData", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Sort elements - &apos;{0}&apos;.
        /// </summary>
        public static string strLogSortElements {
            get {
                return ResourceManager.GetString("strLogSortElements", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Unhandled Exception.
        /// </summary>
        public static string strLogUnhandledException {
            get {
                return ResourceManager.GetString("strLogUnhandledException", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Distribution Log.
        /// </summary>
        public static string strLogViewDistributionLog {
            get {
                return ResourceManager.GetString("strLogViewDistributionLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to View Log.
        /// </summary>
        public static string strLogViewLog {
            get {
                return ResourceManager.GetString("strLogViewLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Waiting PageReady event.
        /// </summary>
        public static string strLogWaitingPageReadyEvent {
            get {
                return ResourceManager.GetString("strLogWaitingPageReadyEvent", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Low Level.
        /// </summary>
        public static string strLowLevel {
            get {
                return ResourceManager.GetString("strLowLevel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance expired on:.
        /// </summary>
        public static string strMaintenanceExpiredOn {
            get {
                return ResourceManager.GetString("strMaintenanceExpiredOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Maintenance expires on:.
        /// </summary>
        public static string strMaintenanceExpiresOn {
            get {
                return ResourceManager.GetString("strMaintenanceExpiresOn", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Manifest File (*.manifest)|*.manifest|All files (*.*)|*.*.
        /// </summary>
        public static string strManifestFileFilter {
            get {
                return ResourceManager.GetString("strManifestFileFilter", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to job.manifest.
        /// </summary>
        public static string strManifestFileName {
            get {
                return ResourceManager.GetString("strManifestFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Mask can&apos;t be empty.
        /// </summary>
        public static string strMaskCannotBeEmpty {
            get {
                return ResourceManager.GetString("strMaskCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Specified mask already exist.
        /// </summary>
        public static string strMaskIsAlreadyExist {
            get {
                return ResourceManager.GetString("strMaskIsAlreadyExist", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Speed invalid format. Please, enter valid number, for example, 41.7.
        /// </summary>
        public static string strMaxSpeedInvalidFormat {
            get {
                return ResourceManager.GetString("strMaxSpeedInvalidFormat", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max Speed not specified. Please, enter valid number, for example, 41.7.
        /// </summary>
        public static string strMaxSpeedNotSpecified {
            get {
                return ResourceManager.GetString("strMaxSpeedNotSpecified", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Max speed can not be negative. Please, enter valid number, for example, 41.7.
        /// </summary>
        public static string strMaxSpeedPositiveValue {
            get {
                return ResourceManager.GetString("strMaxSpeedPositiveValue", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to MFA.
        /// </summary>
        public static string strMFA {
            get {
                return ResourceManager.GetString("strMFA", resourceCulture);
            }
        }
        
        public static string strMinTTLSummary {
            get {
                return ResourceManager.GetString("strMinTTLSummary", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Comment.
        /// </summary>
        public static string strMiscSummaryComment {
            get {
                return ResourceManager.GetString("strMiscSummaryComment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Default root:.
        /// </summary>
        public static string strMiscSummaryDefaultRoot {
            get {
                return ResourceManager.GetString("strMiscSummaryDefaultRoot", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Enable Distribution.
        /// </summary>
        public static string strMiscSummaryEnableDistribution {
            get {
                return ResourceManager.GetString("strMiscSummaryEnableDistribution", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to HTTPS.
        /// </summary>
        public static string strMiscSummaryHttps {
            get {
                return ResourceManager.GetString("strMiscSummaryHttps", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move.
        /// </summary>
        public static string strMove {
            get {
                return ResourceManager.GetString("strMove", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Move ({0} bytes).
        /// </summary>
        public static string strMoveWithSizes {
            get {
                return ResourceManager.GetString("strMoveWithSizes", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Moving.
        /// </summary>
        public static string strMoving {
            get {
                return ResourceManager.GetString("strMoving", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to My Computer.
        /// </summary>
        public static string strMyComputer {
            get {
                return ResourceManager.GetString("strMyComputer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string strName {
            get {
                return ResourceManager.GetString("strName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string strName2 {
            get {
                return ResourceManager.GetString("strName2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Name.
        /// </summary>
        public static string strName3 {
            get {
                return ResourceManager.GetString("strName3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Customizes how you want to name the export.  This information is included in the file names of your output files..
        /// </summary>
        public static string strNameDescription {
            get {
                return ResourceManager.GetString("strNameDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to N/a.
        /// </summary>
        public static string strNaSmall {
            get {
                return ResourceManager.GetString("strNaSmall", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Never.
        /// </summary>
        public static string strNever {
            get {
                return ResourceManager.GetString("strNever", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Account.
        /// </summary>
        public static string strNewAccount {
            get {
                return ResourceManager.GetString("strNewAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Bucket.
        /// </summary>
        public static string strNewBucket {
            get {
                return ResourceManager.GetString("strNewBucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Container.
        /// </summary>
        public static string strNewContainer {
            get {
                return ResourceManager.GetString("strNewContainer", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Folder.
        /// </summary>
        public static string strNewFolder {
            get {
                return ResourceManager.GetString("strNewFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New FTP account.
        /// </summary>
        public static string strNewFtpAccount {
            get {
                return ResourceManager.GetString("strNewFtpAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create FTP login profile in dialog form after clicking &apos;Next&apos;, or &apos;Finish&apos; button.
        /// </summary>
        public static string strNewFtpAccountDescription {
            get {
                return ResourceManager.GetString("strNewFtpAccountDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New instance.
        /// </summary>
        public static string strNewInstance {
            get {
                return ResourceManager.GetString("strNewInstance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Policy.
        /// </summary>
        public static string strNewPolicy {
            get {
                return ResourceManager.GetString("strNewPolicy", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New SFTP account.
        /// </summary>
        public static string strNewSFTPAccount {
            get {
                return ResourceManager.GetString("strNewSFTPAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Create SFTP login profile in dialog form after clicking &apos;Next&apos;, or &apos;Finish&apos; button.
        /// </summary>
        public static string strNewSFTPAccountDescription {
            get {
                return ResourceManager.GetString("strNewSFTPAccountDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Share.
        /// </summary>
        public static string strNewShare {
            get {
                return ResourceManager.GetString("strNewShare", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Storage account.
        /// </summary>
        public static string strNewStorageAccount {
            get {
                return ResourceManager.GetString("strNewStorageAccount", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Storage account.
        /// </summary>
        public static string strNewStorageAccountInstancePanel {
            get {
                return ResourceManager.GetString("strNewStorageAccountInstancePanel", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Sync Folder.
        /// </summary>
        public static string strNewSyncFolder {
            get {
                return ResourceManager.GetString("strNewSyncFolder", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Tab.
        /// </summary>
        public static string strNewTab {
            get {
                return ResourceManager.GetString("strNewTab", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New Vault.
        /// </summary>
        public static string strNewVault {
            get {
                return ResourceManager.GetString("strNewVault", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New version download page is opened in the default browser.
        /// </summary>
        public static string strNewVersionDownload {
            get {
                return ResourceManager.GetString("strNewVersionDownload", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to New version &apos;{0}&apos; is available! Please, restart Cloud Explorer to start new version update..
        /// </summary>
        public static string strNewVersionIsAvailable {
            get {
                return ResourceManager.GetString("strNewVersionIsAvailable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Check updates to the latest version on server.
        /// </summary>
        public static string strNewVersionToolTip {
            get {
                return ResourceManager.GetString("strNewVersionToolTip", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Next.
        /// </summary>
        public static string strNext {
            get {
                return ResourceManager.GetString("strNext", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &quot;Nirvanix Storage&quot;.
        /// </summary>
        public static string strNirvanixStorage {
            get {
                return ResourceManager.GetString("strNirvanixStorage", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to {0} log files loaded.
        /// </summary>
        public static string strNLogFilesLoaded {
            get {
                return ResourceManager.GetString("strNLogFilesLoaded", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string strNo {
            get {
                return ResourceManager.GetString("strNo", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string strNo2 {
            get {
                return ResourceManager.GetString("strNo2", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No accounts registered.
        /// </summary>
        public static string strNoAccountsRegistered {
            get {
                return ResourceManager.GetString("strNoAccountsRegistered", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No.
        /// </summary>
        public static string strNoForWrapper {
            get {
                return ResourceManager.GetString("strNoForWrapper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No Log.
        /// </summary>
        public static string strNoLog {
            get {
                return ResourceManager.GetString("strNoLog", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No more items.
        /// </summary>
        public static string strNoMoreItems {
            get {
                return ResourceManager.GetString("strNoMoreItems", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to None.
        /// </summary>
        public static string strNone {
            get {
                return ResourceManager.GetString("strNone", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to There are no new versions available.
        /// </summary>
        public static string strNoNewVersions {
            get {
                return ResourceManager.GetString("strNoNewVersions", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to No security concerns have been detected.
        /// </summary>
        public static string strNoSecurityConcernsHaveBeenDetected {
            get {
                return ResourceManager.GetString("strNoSecurityConcernsHaveBeenDetected", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to is not a trusted Certificate Authority.
        /// </summary>
        public static string strNotATrustedCertificateAuthority {
            get {
                return ResourceManager.GetString("strNotATrustedCertificateAuthority", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to CloudFront CNAMES do not work with HTTPS URLs. Please use one of the CloudFront-provided subdomains instead. Note: Only Amazon CloudFront Import/Export functionality supports CNAMES.
        ///
        ///.
        /// </summary>
        public static string strNoteCnames {
            get {
                return ResourceManager.GetString("strNoteCnames", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Cloud Explorer only supports copy and move of up to 5GB of data with this command. Please use the re-entry method to upload files 5GB+.
        /// </summary>
        public static string strNoteCopyMoveS3 {
            get {
                return ResourceManager.GetString("strNoteCopyMoveS3", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to This is an external bucket, the prefix is not editable.
        /// </summary>
        public static string strNoteExternalBucket {
            get {
                return ResourceManager.GetString("strNoteExternalBucket", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to After completing a sync, CloudFront will be invalidated.
        /// </summary>
        public static string strNoteInvalidateAfterSync {
            get {
                return ResourceManager.GetString("strNoteInvalidateAfterSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Not Enabled.
        /// </summary>
        public static string strNotEnabled {
            get {
                return ResourceManager.GetString("strNotEnabled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note, files using permissions other than those specified will not be overwritten (the ACL must already match.)
        /// </summary>
        public static string strNotePermInheritance {
            get {
                return ResourceManager.GetString("strNotePermInheritance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note, files using permissions other than those specified will not be overwritten (the ACL must already match.)
        /// </summary>
        public static string strNotePermissionInheritance {
            get {
                return ResourceManager.GetString("strNotePermissionInheritance", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note, some backup providers may not enforce one backup per computer/key. Please contact your provider about valid use of the software.
        /// </summary>
        public static string strNoteRegistationKey {
            get {
                return ResourceManager.GetString("strNoteRegistationKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Warning! Changing permissions/inheritance will invalidate shared links.
        /// </summary>
        public static string strNoteS3Share {
            get {
                return ResourceManager.GetString("strNoteS3Share", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note, after applying permissions or inheritance, be sure to re-link shared files to their public URL, as the new permissions will invalidate shared links.
        /// </summary>
        public static string strNoteS3ShareAfterApply {
            get {
                return ResourceManager.GetString("strNoteS3ShareAfterApply", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Note, the value is in MS, with a 25 byte chunk size. For faster throttle times, consider using larger chunk sizes in the &apos;Advanced&apos; tab..
        /// </summary>
        public static string strNoteThrottle {
            get {
                return ResourceManager.GetString("strNoteThrottle", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nothing to show.
        /// </summary>
        public static string strNothingToShow {
            get {
                return ResourceManager.GetString("strNothingToShow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Nothing to sync, exiting.
        /// </summary>
        public static string strNothingToSync {
            get {
                return ResourceManager.GetString("strNothingToSync", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;This account is not signed up for CloudFront&lt;/b&gt;. Please sign up for the CloudFront service via the &lt;a href=&apos;http://aws.amazon.com&apos;&gt;Amazon AWS web page&lt;/a&gt;, and if needed, &lt;a href=&apos;{0}&apos;&gt;sign up for CloudFront&lt;/a&gt;..
        /// </summary>
        public static string strNotSignedUpForCloudFront {
            get {
                return ResourceManager.GetString("strNotSignedUpForCloudFront", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to &lt;b&gt;This account is not signed up for Streaming CloudFront&lt;/b&gt;. Please sign up for the CloudFront service via the &lt;a href=&quot;http://aws.amazon.com&quot;&gt;Amazon AWS web page&lt;/a&gt;, and if needed &lt;a href=&apos;{0}&apos;&gt;sign up for Streaming CloudFront&lt;/a&gt;..
        /// </summary>
        public static string strNotSignedUpForStreaming {
            get {
                return ResourceManager.GetString("strNotSignedUpForStreaming", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of archives(Glacier Data Intensive Retrievals Cost is extrapolated across your archives).
        /// </summary>
        public static string strNumberOfArchives {
            get {
                return ResourceManager.GetString("strNumberOfArchives", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Number of archives(Glacier Data Intensive Retrievals Cost is extrapolated across your archives).
        /// </summary>
        public static string strNumberOfArchivesDescription {
            get {
                return ResourceManager.GetString("strNumberOfArchivesDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object cannot be empty.
        /// </summary>
        public static string strObjectCannotBeEmpty {
            get {
                return ResourceManager.GetString("strObjectCannotBeEmpty", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Key.
        /// </summary>
        public static string strObjectKey {
            get {
                return ResourceManager.GetString("strObjectKey", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies the contents of the data file.
        /// 
        ///For information, go to http://docs.aws.amazon.com/AmazonS3/latest/dev/UsingObjects.html.
        ///.
        /// </summary>
        public static string strObjectKeyDescription {
            get {
                return ResourceManager.GetString("strObjectKeyDescription", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Identifies the contents of the data file. For information, go to https://docs.microsoft.com/en-us/rest/api/storageservices/Naming-and-Referencing-Containers--Blobs--and-Metadata?redirectedfrom=MSDN.
        /// </summary>
        public static string strObjectKeyDescriptionAzure {
            get {
                return ResourceManager.GetString("strObjectKeyDescriptionAzure", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Object Lock.
        /// </summary>
        public static string strObjectLock {
            get {
                return ResourceManager.GetString("strObjectLock", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to WARNING: Object Lock is not applied to all selected objects..
        /// </summary>
        public static string strObjectLockIsNotApplied {
            get {
                return ResourceManager.GetString("strObjectLockIsNotApplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to OFF.
        /// </summary>
        public static string strOFF {
            get {
                return ResourceManager.GetString("strOFF", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Off.
        /// </summary>
        public static string strOffForWrapper {
            get {
                return ResourceManager.GetString("strOffForWrapper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Ok.
        /// </summary>
        public static string strOk {
            get {
                return ResourceManager.GetString("strOk", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to ON.
        /// </summary>
        public static string strON {
            get {
                return ResourceManager.GetString("strON", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On date.
        /// </summary>
        public static string strOnDate {
            get {
                return ResourceManager.GetString("strOnDate", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to On.
        /// </summary>
        public static string strOnForWrapper {
            get {
                return ResourceManager.GetString("strOnForWrapper", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A bucket can not be created in Amazon S3 Europe (EU) using lower case.
        /// </summary>
        public static string strOnlyLowerCaseForEU {
            get {
                return ResourceManager.GetString("strOnlyLowerCaseForEU", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Set only when minimized.
        /// </summary>
        public static string strOnlyWhenMinimized {
            get {
                return ResourceManager.GetString("strOnlyWhenMinimized", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open.
        /// </summary>
        public static string strOpen {
            get {
                return ResourceManager.GetString("strOpen", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Open With.
        /// </summary>
        public static string strOpenWith {
            get {
                return ResourceManager.GetString("strOpenWith", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation Canceled by user.
        /// </summary>
        public static string strOperationCanceledByUser {
            get {
                return ResourceManager.GetString("strOperationCanceledByUser", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation complete with errors.
        /// </summary>
        public static string strOperationCompleteWithErrors {
            get {
                return ResourceManager.GetString("strOperationCompleteWithErrors", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Operation failed.
        /// </summary>
        public static string strOperationFailed {
            get {
                return ResourceManager.GetString("strOperationFailed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to A request to upload or copy has been cancelled..
        /// </summary>
        public static string strOperationWasCancelled {
            get {
                return ResourceManager.GetString("strOperationWasCancelled", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Origin.
        /// </summary>
        public static string strOrigin {
            get {
                return ResourceManager.GetString("strOrigin", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Original Date modified.
        /// </summary>
        public static string strOriginalDateModified {
            get {
                return ResourceManager.GetString("strOriginalDateModified", resourceCulture);
            }
        }
    }
}
