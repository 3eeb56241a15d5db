namespace TorbeRo.Explorer.Console.Properties {
    using System;
    
    
    public partial class Resources {
        
        public static string strAccountRegistered {
            get {
                return ResourceManager.GetString("strAccountRegistered", resourceCulture);
            }
        }
        
        public static string strCreateTorbeRoAccount {
            get {
                return ResourceManager.GetString("strCreateTorbeRoAccount", resourceCulture);
            }
        }
        
        public static string strDescribeProblem {
            get {
                return ResourceManager.GetString("strDescribeProblem", resourceCulture);
            }
        }
        
        public static string strEMailAddressInvalid {
            get {
                return ResourceManager.GetString("strEMailAddressInvalid", resourceCulture);
            }
        }
        
        public static string strNewVersionAvailable {
            get {
                return ResourceManager.GetString("strNewVersionAvailable", resourceCulture);
            }
        }
        
        public static string strPasswordInvalid {
            get {
                return ResourceManager.GetString("strPasswordInvalid", resourceCulture);
            }
        }
        
        public static string strPasswordSent {
            get {
                return ResourceManager.GetString("strPasswordSent", resourceCulture);
            }
        }
        
        public static string strSelectResource {
            get {
                return ResourceManager.GetString("strSelectResource", resourceCulture);
            }
        }
        
        public static string strSelectShares {
            get {
                return ResourceManager.GetString("strSelectShares", resourceCulture);
            }
        }
        
        public static string strSelectSharesDescription {
            get {
                return ResourceManager.GetString("strSelectSharesDescription", resourceCulture);
            }
        }
        
        public static string strSelectSubscription {
            get {
                return ResourceManager.GetString("strSelectSubscription", resourceCulture);
            }
        }
        
        public static string strSelectVaultDescription {
            get {
                return ResourceManager.GetString("strSelectVaultDescription", resourceCulture);
            }
        }
        
        public static string strSelectVaultText {
            get {
                return ResourceManager.GetString("strSelectVaultText", resourceCulture);
            }
        }
        
        public static string strSending {
            get {
                return ResourceManager.GetString("strSending", resourceCulture);
            }
        }
        
        public static string strSendToSupport {
            get {
                return ResourceManager.GetString("strSendToSupport", resourceCulture);
            }
        }
        
        public static string strServiceAccountEmail {
            get {
                return ResourceManager.GetString("strServiceAccountEmail", resourceCulture);
            }
        }
        
        public static string strSetHttpHeaders {
            get {
                return ResourceManager.GetString("strSetHttpHeaders", resourceCulture);
            }
        }
        
        public static string strSetPasswordDescription {
            get {
                return ResourceManager.GetString("strSetPasswordDescription", resourceCulture);
            }
        }
        
        public static string strSFTPPrivateKeyFilesFilter {
            get {
                return ResourceManager.GetString("strSFTPPrivateKeyFilesFilter", resourceCulture);
            }
        }
        
        public static string strShare {
            get {
                return ResourceManager.GetString("strShare", resourceCulture);
            }
        }
        
        public static string strShareName {
            get {
                return ResourceManager.GetString("strShareName", resourceCulture);
            }
        }
        
        public static string strShowAdvancedOptions {
            get {
                return ResourceManager.GetString("strShowAdvancedOptions", resourceCulture);
            }
        }
        
        public static string strShowInFolder {
            get {
                return ResourceManager.GetString("strShowInFolder", resourceCulture);
            }
        }
        
        public static string strShowQueue {
            get {
                return ResourceManager.GetString("strShowQueue", resourceCulture);
            }
        }
        
        public static string strSignatureFileFilter {
            get {
                return ResourceManager.GetString("strSignatureFileFilter", resourceCulture);
            }
        }
        
        public static string strSignatureFileName {
            get {
                return ResourceManager.GetString("strSignatureFileName", resourceCulture);
            }
        }
        
        public static string strSignatureFilenameWarning {
            get {
                return ResourceManager.GetString("strSignatureFilenameWarning", resourceCulture);
            }
        }
        
        public static string strSignIn {
            get {
                return ResourceManager.GetString("strSignIn", resourceCulture);
            }
        }
        
        public static string strSignInToEditAzureStoragePolicies {
            get {
                return ResourceManager.GetString("strSignInToEditAzureStoragePolicies", resourceCulture);
            }
        }
        
        public static string strSignInToMIVEVO {
            get {
                return ResourceManager.GetString("strSignInToMIVEVO", resourceCulture);
            }
        }
        
        public static string strSize {
            get {
                return ResourceManager.GetString("strSize", resourceCulture);
            }
        }
        
        public static string strSizeDescription {
            get {
                return ResourceManager.GetString("strSizeDescription", resourceCulture);
            }
        }
        
        public static string strSkipExistingFiles {
            get {
                return ResourceManager.GetString("strSkipExistingFiles", resourceCulture);
            }
        }
        
        public static string strSnsNote {
            get {
                return ResourceManager.GetString("strSnsNote", resourceCulture);
            }
        }
        
        public static string strSomeOperationsCompletedWithErrors {
            get {
                return ResourceManager.GetString("strSomeOperationsCompletedWithErrors", resourceCulture);
            }
        }
        
        public static string strSpecificBucketText {
            get {
                return ResourceManager.GetString("strSpecificBucketText", resourceCulture);
            }
        }
        
        public static string strSpecifyAtListOneHeader {
            get {
                return ResourceManager.GetString("strSpecifyAtListOneHeader", resourceCulture);
            }
        }
        
        public static string strSpecifyBucket {
            get {
                return ResourceManager.GetString("strSpecifyBucket", resourceCulture);
            }
        }
        
        public static string strSpecifyBucketsForTordaFenMBSRole {
            get {
                return ResourceManager.GetString("strSpecifyBucketsForTordaFenMBSRole", resourceCulture);
            }
        }
        
        public static string strSpecifyPolicyName {
            get {
                return ResourceManager.GetString("strSpecifyPolicyName", resourceCulture);
            }
        }
        
        public static string strSpecifySpeedCounter {
            get {
                return ResourceManager.GetString("strSpecifySpeedCounter", resourceCulture);
            }
        }
        
        public static string strSpecifyUserOrGroupForPolicy {
            get {
                return ResourceManager.GetString("strSpecifyUserOrGroupForPolicy", resourceCulture);
            }
        }
        
        public static string strSpeed {
            get {
                return ResourceManager.GetString("strSpeed", resourceCulture);
            }
        }
        
        public static string strSplashRegisteredTo {
            get {
                return ResourceManager.GetString("strSplashRegisteredTo", resourceCulture);
            }
        }
        
        public static string strSplashTrialLicense {
            get {
                return ResourceManager.GetString("strSplashTrialLicense", resourceCulture);
            }
        }
        
        public static string strSSEUsed {
            get {
                return ResourceManager.GetString("strSSEUsed", resourceCulture);
            }
        }
        
        public static string strSSEUsedDescription {
            get {
                return ResourceManager.GetString("strSSEUsedDescription", resourceCulture);
            }
        }
        
        public static string strStartTrial {
            get {
                return ResourceManager.GetString("strStartTrial", resourceCulture);
            }
        }
        
        public static string strStatementWithoutAction {
            get {
                return ResourceManager.GetString("strStatementWithoutAction", resourceCulture);
            }
        }
        
        public static string strStepIndexOutOfRange2 {
            get {
                return ResourceManager.GetString("strStepIndexOutOfRange2", resourceCulture);
            }
        }
        
        public static string strStop {
            get {
                return ResourceManager.GetString("strStop", resourceCulture);
            }
        }
        
        public static string strStorageAccounts {
            get {
                return ResourceManager.GetString("strStorageAccounts", resourceCulture);
            }
        }
        
        public static string strStorageAccountsLabelText {
            get {
                return ResourceManager.GetString("strStorageAccountsLabelText", resourceCulture);
            }
        }
        
        public static string strStorageClass {
            get {
                return ResourceManager.GetString("strStorageClass", resourceCulture);
            }
        }
        
        public static string strStorageClassDescription {
            get {
                return ResourceManager.GetString("strStorageClassDescription", resourceCulture);
            }
        }
        
        public static string strStorageRequestsLog {
            get {
                return ResourceManager.GetString("strStorageRequestsLog", resourceCulture);
            }
        }
        
        public static string strStoredSettingsService {
            get {
                return ResourceManager.GetString("strStoredSettingsService", resourceCulture);
            }
        }
        
        public static string strStreamingAccessLog {
            get {
                return ResourceManager.GetString("strStreamingAccessLog", resourceCulture);
            }
        }
        
        public static string strStreamingAccessLogStatus {
            get {
                return ResourceManager.GetString("strStreamingAccessLogStatus", resourceCulture);
            }
        }
        
        public static string strStreamingDistribution {
            get {
                return ResourceManager.GetString("strStreamingDistribution", resourceCulture);
            }
        }
        
        public static string strSubmit {
            get {
                return ResourceManager.GetString("strSubmit", resourceCulture);
            }
        }
        
        public static string strSubscriptions {
            get {
                return ResourceManager.GetString("strSubscriptions", resourceCulture);
            }
        }
        
        public static string strSucceeded {
            get {
                return ResourceManager.GetString("strSucceeded", resourceCulture);
            }
        }
        
        public static string strSunCloudAccountsDescription {
            get {
                return ResourceManager.GetString("strSunCloudAccountsDescription", resourceCulture);
            }
        }
        
        public static string strSunStorage {
            get {
                return ResourceManager.GetString("strSunStorage", resourceCulture);
            }
        }
        
        public static string strSupport {
            get {
                return ResourceManager.GetString("strSupport", resourceCulture);
            }
        }
        
        public static string strSyncAddedNotification {
            get {
                return ResourceManager.GetString("strSyncAddedNotification", resourceCulture);
            }
        }
        
        public static string strSyncBidirectional {
            get {
                return ResourceManager.GetString("strSyncBidirectional", resourceCulture);
            }
        }
        
        public static string strSyncCommand {
            get {
                return ResourceManager.GetString("strSyncCommand", resourceCulture);
            }
        }
        
        public static string strSyncCompleted {
            get {
                return ResourceManager.GetString("strSyncCompleted", resourceCulture);
            }
        }
        
        public static string strSyncEdit {
            get {
                return ResourceManager.GetString("strSyncEdit", resourceCulture);
            }
        }
        
        public static string strSyncFilterOff {
            get {
                return ResourceManager.GetString("strSyncFilterOff", resourceCulture);
            }
        }
        
        public static string strSyncFilterOn {
            get {
                return ResourceManager.GetString("strSyncFilterOn", resourceCulture);
            }
        }
        
        public static string strSyncFolders {
            get {
                return ResourceManager.GetString("strSyncFolders", resourceCulture);
            }
        }
        
        public static string strSyncFoldersDescription {
            get {
                return ResourceManager.GetString("strSyncFoldersDescription", resourceCulture);
            }
        }
        
        public static string strSyncLeftToRight {
            get {
                return ResourceManager.GetString("strSyncLeftToRight", resourceCulture);
            }
        }
        
        public static string strSyncNow {
            get {
                return ResourceManager.GetString("strSyncNow", resourceCulture);
            }
        }
        
        public static string strSyncOpenFolders {
            get {
                return ResourceManager.GetString("strSyncOpenFolders", resourceCulture);
            }
        }
        
        public static string strSyncRightToLeft {
            get {
                return ResourceManager.GetString("strSyncRightToLeft", resourceCulture);
            }
        }
        
        public static string strSystem {
            get {
                return ResourceManager.GetString("strSystem", resourceCulture);
            }
        }
        
        public static string strTabAdvanced {
            get {
                return ResourceManager.GetString("strTabAdvanced", resourceCulture);
            }
        }
        
        public static string strTabAzureMultipartUpload {
            get {
                return ResourceManager.GetString("strTabAzureMultipartUpload", resourceCulture);
            }
        }
        
        public static string strTabCompressionEncryption {
            get {
                return ResourceManager.GetString("strTabCompressionEncryption", resourceCulture);
            }
        }
        
        public static string strTabGlacierMultipartUpload {
            get {
                return ResourceManager.GetString("strTabGlacierMultipartUpload", resourceCulture);
            }
        }
        
        public static string strTabMultipartUpload {
            get {
                return ResourceManager.GetString("strTabMultipartUpload", resourceCulture);
            }
        }
        
        public static string strTabOneDriveMultipartUpload {
            get {
                return ResourceManager.GetString("strTabOneDriveMultipartUpload", resourceCulture);
            }
        }
        
        public static string strTabS3GoogleMultipartUpload {
            get {
                return ResourceManager.GetString("strTabS3GoogleMultipartUpload", resourceCulture);
            }
        }
        
        public static string strTargetOrigin {
            get {
                return ResourceManager.GetString("strTargetOrigin", resourceCulture);
            }
        }
        
        public static string strTemporaryURLKeyNotSet {
            get {
                return ResourceManager.GetString("strTemporaryURLKeyNotSet", resourceCulture);
            }
        }
        
        public static string strThankYouForFeedback {
            get {
                return ResourceManager.GetString("strThankYouForFeedback", resourceCulture);
            }
        }
        
        public static string strThankYouForRegistration {
            get {
                return ResourceManager.GetString("strThankYouForRegistration", resourceCulture);
            }
        }
        
        public static string strThereIsNoRunningTasks {
            get {
                return ResourceManager.GetString("strThereIsNoRunningTasks", resourceCulture);
            }
        }
        
        public static string strTheRetainUntilDateMustBeInTheFuture {
            get {
                return ResourceManager.GetString("strTheRetainUntilDateMustBeInTheFuture", resourceCulture);
            }
        }
        
        public static string strThisObjectIsAlreadySpecified {
            get {
                return ResourceManager.GetString("strThisObjectIsAlreadySpecified", resourceCulture);
            }
        }
        
        public static string strTime {
            get {
                return ResourceManager.GetString("strTime", resourceCulture);
            }
        }
        
        public static string strTimeLeft {
            get {
                return ResourceManager.GetString("strTimeLeft", resourceCulture);
            }
        }
        
        public static string strTo {
            get {
                return ResourceManager.GetString("strTo", resourceCulture);
            }
        }
        
        public static string strTotalFiles {
            get {
                return ResourceManager.GetString("strTotalFiles", resourceCulture);
            }
        }
        
        public static string strTotalFolders {
            get {
                return ResourceManager.GetString("strTotalFolders", resourceCulture);
            }
        }
        
        public static string strTotalKeys {
            get {
                return ResourceManager.GetString("strTotalKeys", resourceCulture);
            }
        }
        
        public static string strTotalSize {
            get {
                return ResourceManager.GetString("strTotalSize", resourceCulture);
            }
        }
        
        public static string strTotalSize2 {
            get {
                return ResourceManager.GetString("strTotalSize2", resourceCulture);
            }
        }
        
        public static string strTransitionDateIsInPast {
            get {
                return ResourceManager.GetString("strTransitionDateIsInPast", resourceCulture);
            }
        }
        
        public static string strTrayShortText {
            get {
                return ResourceManager.GetString("strTrayShortText", resourceCulture);
            }
        }
        
        public static string strTreeHash {
            get {
                return ResourceManager.GetString("strTreeHash", resourceCulture);
            }
        }
        
        public static string strTreeHashDescription {
            get {
                return ResourceManager.GetString("strTreeHashDescription", resourceCulture);
            }
        }
        
        public static string strTrialKeyHasBeenAlreadyRequested {
            get {
                return ResourceManager.GetString("strTrialKeyHasBeenAlreadyRequested", resourceCulture);
            }
        }
        
        public static string strTrialLicenseHasBeenActivated {
            get {
                return ResourceManager.GetString("strTrialLicenseHasBeenActivated", resourceCulture);
            }
        }
        
        public static string strTrialPeriodHasExpired {
            get {
                return ResourceManager.GetString("strTrialPeriodHasExpired", resourceCulture);
            }
        }
        
        public static string strTrialPeriodIsExpired {
            get {
                return ResourceManager.GetString("strTrialPeriodIsExpired", resourceCulture);
            }
        }
        
        public static string strTrialRequestFailed {
            get {
                return ResourceManager.GetString("strTrialRequestFailed", resourceCulture);
            }
        }
        
        public static string strTripleDES {
            get {
                return ResourceManager.GetString("strTripleDES", resourceCulture);
            }
        }
        
        public static string strTrue {
            get {
                return ResourceManager.GetString("strTrue", resourceCulture);
            }
        }
        
        public static string strTrustPolicyUserMBS {
            get {
                return ResourceManager.GetString("strTrustPolicyUserMBS", resourceCulture);
            }
        }
        
        public static string strTypeApplyACL {
            get {
                return ResourceManager.GetString("strTypeApplyACL", resourceCulture);
            }
        }
        
        public static string strTypeChangeAccessTier {
            get {
                return ResourceManager.GetString("strTypeChangeAccessTier", resourceCulture);
            }
        }
        
        public static string strTypeChangePrivateContentDistribution {
            get {
                return ResourceManager.GetString("strTypeChangePrivateContentDistribution", resourceCulture);
            }
        }
        
        public static string strTypeChangeServerSideEncryption {
            get {
                return ResourceManager.GetString("strTypeChangeServerSideEncryption", resourceCulture);
            }
        }
        
        public static string strTypeCompared {
            get {
                return ResourceManager.GetString("strTypeCompared", resourceCulture);
            }
        }
        
        public static string strTypeCopied {
            get {
                return ResourceManager.GetString("strTypeCopied", resourceCulture);
            }
        }
        
        public static string strTypeCopy {
            get {
                return ResourceManager.GetString("strTypeCopy", resourceCulture);
            }
        }
        
        public static string strTypeCreateDestribution {
            get {
                return ResourceManager.GetString("strTypeCreateDestribution", resourceCulture);
            }
        }
        
        public static string strTypeCreateStreamingDestribution {
            get {
                return ResourceManager.GetString("strTypeCreateStreamingDestribution", resourceCulture);
            }
        }
        
        public static string strTypeDelete {
            get {
                return ResourceManager.GetString("strTypeDelete", resourceCulture);
            }
        }
        
        public static string strTypeDeleted {
            get {
                return ResourceManager.GetString("strTypeDeleted", resourceCulture);
            }
        }
        
        public static string strTypeDeleteDestribution {
            get {
                return ResourceManager.GetString("strTypeDeleteDestribution", resourceCulture);
            }
        }
        
        public static string strTypeDeletePolicy {
            get {
                return ResourceManager.GetString("strTypeDeletePolicy", resourceCulture);
            }
        }
        
        public static string strTypeDeleteStreamingDestribution {
            get {
                return ResourceManager.GetString("strTypeDeleteStreamingDestribution", resourceCulture);
            }
        }
        
        public static string strTypeEditDestribution {
            get {
                return ResourceManager.GetString("strTypeEditDestribution", resourceCulture);
            }
        }
        
        public static string strTypeEditStreamingDestribution {
            get {
                return ResourceManager.GetString("strTypeEditStreamingDestribution", resourceCulture);
            }
        }
        
        public static string strTypeExecute {
            get {
                return ResourceManager.GetString("strTypeExecute", resourceCulture);
            }
        }
        
        public static string strTypeGenerateACL {
            get {
                return ResourceManager.GetString("strTypeGenerateACL", resourceCulture);
            }
        }
        
        public static string strTypeGetPolicy {
            get {
                return ResourceManager.GetString("strTypeGetPolicy", resourceCulture);
            }
        }
        
        public static string strTypeInvalidate {
            get {
                return ResourceManager.GetString("strTypeInvalidate", resourceCulture);
            }
        }
        
        public static string strTypeLoad {
            get {
                return ResourceManager.GetString("strTypeLoad", resourceCulture);
            }
        }
        
        public static string strTypeMove {
            get {
                return ResourceManager.GetString("strTypeMove", resourceCulture);
            }
        }
        
        public static string strTypeMoved {
            get {
                return ResourceManager.GetString("strTypeMoved", resourceCulture);
            }
        }
        
        public static string strTypePutPolicy {
            get {
                return ResourceManager.GetString("strTypePutPolicy", resourceCulture);
            }
        }
        
        public static string strTypeRemove {
            get {
                return ResourceManager.GetString("strTypeRemove", resourceCulture);
            }
        }
        
        public static string strTypeRename {
            get {
                return ResourceManager.GetString("strTypeRename", resourceCulture);
            }
        }
        
        public static string strTypeRenamed {
            get {
                return ResourceManager.GetString("strTypeRenamed", resourceCulture);
            }
        }
        
        public static string strTypeRestore {
            get {
                return ResourceManager.GetString("strTypeRestore", resourceCulture);
            }
        }
        
        public static string strTypeSaveAcl {
            get {
                return ResourceManager.GetString("strTypeSaveAcl", resourceCulture);
            }
        }
        
        public static string strTypeSaveHeaders {
            get {
                return ResourceManager.GetString("strTypeSaveHeaders", resourceCulture);
            }
        }
        
        public static string strTypeSetHeaders {
            get {
                return ResourceManager.GetString("strTypeSetHeaders", resourceCulture);
            }
        }
        
        public static string strTypeSetStorageClass {
            get {
                return ResourceManager.GetString("strTypeSetStorageClass", resourceCulture);
            }
        }
        
        public static string strUKbased {
            get {
                return ResourceManager.GetString("strUKbased", resourceCulture);
            }
        }
        
        public static string strUnableReadVersioningOptions {
            get {
                return ResourceManager.GetString("strUnableReadVersioningOptions", resourceCulture);
            }
        }
        
        public static string strUnableSaveBucketDefaults {
            get {
                return ResourceManager.GetString("strUnableSaveBucketDefaults", resourceCulture);
            }
        }
        
        public static string strUnableSaveVersioningOptions {
            get {
                return ResourceManager.GetString("strUnableSaveVersioningOptions", resourceCulture);
            }
        }
        
        public static string strUnableToSaveACL {
            get {
                return ResourceManager.GetString("strUnableToSaveACL", resourceCulture);
            }
        }
        
        public static string strUnableToSaveLogging {
            get {
                return ResourceManager.GetString("strUnableToSaveLogging", resourceCulture);
            }
        }
        
        public static string strUnableToSaveRequesterPay {
            get {
                return ResourceManager.GetString("strUnableToSaveRequesterPay", resourceCulture);
            }
        }
        
        public static string strUnknown {
            get {
                return ResourceManager.GetString("strUnknown", resourceCulture);
            }
        }
        
        public static string strUnknownPercentInTabbedList {
            get {
                return ResourceManager.GetString("strUnknownPercentInTabbedList", resourceCulture);
            }
        }
        
        public static string strUnknownSmall {
            get {
                return ResourceManager.GetString("strUnknownSmall", resourceCulture);
            }
        }
        
        public static string strUpdateExportJobWizardName {
            get {
                return ResourceManager.GetString("strUpdateExportJobWizardName", resourceCulture);
            }
        }
        
        public static string strUpdateImportJobWizardName {
            get {
                return ResourceManager.GetString("strUpdateImportJobWizardName", resourceCulture);
            }
        }
        
        public static string strUpdateJobProcessCompleted {
            get {
                return ResourceManager.GetString("strUpdateJobProcessCompleted", resourceCulture);
            }
        }
        
        public static string strUpdateJobRequestFailed {
            get {
                return ResourceManager.GetString("strUpdateJobRequestFailed", resourceCulture);
            }
        }
        
        public static string strUploadFile {
            get {
                return ResourceManager.GetString("strUploadFile", resourceCulture);
            }
        }
        
        public static string strUploadSpeed {
            get {
                return ResourceManager.GetString("strUploadSpeed", resourceCulture);
            }
        }
        
        public static string strUploadToANYContainer {
            get {
                return ResourceManager.GetString("strUploadToANYContainer", resourceCulture);
            }
        }
        
        public static string strUploadToANYVault {
            get {
                return ResourceManager.GetString("strUploadToANYVault", resourceCulture);
            }
        }
        
        public static string strUploadToContainersEXCEPTThese {
            get {
                return ResourceManager.GetString("strUploadToContainersEXCEPTThese", resourceCulture);
            }
        }
        
        public static string strUploadToTheseContainers {
            get {
                return ResourceManager.GetString("strUploadToTheseContainers", resourceCulture);
            }
        }
        
        public static string strUploadToTheseVaults {
            get {
                return ResourceManager.GetString("strUploadToTheseVaults", resourceCulture);
            }
        }
        
        public static string strUploadToVaultsEXCEPTThese {
            get {
                return ResourceManager.GetString("strUploadToVaultsEXCEPTThese", resourceCulture);
            }
        }
        
        public static string strUrlGenerationIsNotAvailableS3 {
            get {
                return ResourceManager.GetString("strUrlGenerationIsNotAvailableS3", resourceCulture);
            }
        }
        
        public static string strUSbased {
            get {
                return ResourceManager.GetString("strUSbased", resourceCulture);
            }
        }
        
        public static string strUSEast {
            get {
                return ResourceManager.GetString("strUSEast", resourceCulture);
            }
        }
        
        public static string strUseCommercialVersion {
            get {
                return ResourceManager.GetString("strUseCommercialVersion", resourceCulture);
            }
        }
        
        public static string strUseMD5OnlyPro {
            get {
                return ResourceManager.GetString("strUseMD5OnlyPro", resourceCulture);
            }
        }
        
        public static string strUserDefined {
            get {
                return ResourceManager.GetString("strUserDefined", resourceCulture);
            }
        }
        
        public static string strUseResumableUpload {
            get {
                return ResourceManager.GetString("strUseResumableUpload", resourceCulture);
            }
        }
        
        public static string strUseResumableUploadDescription {
            get {
                return ResourceManager.GetString("strUseResumableUploadDescription", resourceCulture);
            }
        }
        
        public static string strUserNameCannotBeBlank {
            get {
                return ResourceManager.GetString("strUserNameCannotBeBlank", resourceCulture);
            }
        }
        
        public static string strValidBucketBetween3and255 {
            get {
                return ResourceManager.GetString("strValidBucketBetween3and255", resourceCulture);
            }
        }
        
        public static string strValidBucketBetween3and63 {
            get {
                return ResourceManager.GetString("strValidBucketBetween3and63", resourceCulture);
            }
        }
        
        public static string strValidBucketBetween6and50 {
            get {
                return ResourceManager.GetString("strValidBucketBetween6and50", resourceCulture);
            }
        }
        
        public static string strValidBucketDashesNextPeriods {
            get {
                return ResourceManager.GetString("strValidBucketDashesNextPeriods", resourceCulture);
            }
        }
        
        public static string strValidBucketEndWithDash {
            get {
                return ResourceManager.GetString("strValidBucketEndWithDash", resourceCulture);
            }
        }
        
        public static string strValidBucketEuropeanBucket {
            get {
                return ResourceManager.GetString("strValidBucketEuropeanBucket", resourceCulture);
            }
        }
        
        public static string strValidBucketIpStyle {
            get {
                return ResourceManager.GetString("strValidBucketIpStyle", resourceCulture);
            }
        }
        
        public static string strValidBucketLowercase {
            get {
                return ResourceManager.GetString("strValidBucketLowercase", resourceCulture);
            }
        }
        
        public static string strValidBucketMustContain {
            get {
                return ResourceManager.GetString("strValidBucketMustContain", resourceCulture);
            }
        }
        
        public static string strValidBucketStartWithNumberOrLetter {
            get {
                return ResourceManager.GetString("strValidBucketStartWithNumberOrLetter", resourceCulture);
            }
        }
        
        public static string strValidBucketUnderscores {
            get {
                return ResourceManager.GetString("strValidBucketUnderscores", resourceCulture);
            }
        }
        
        public static string strValidContainerBetween3and63 {
            get {
                return ResourceManager.GetString("strValidContainerBetween3and63", resourceCulture);
            }
        }
        
        public static string strValidContainerEndWithDash {
            get {
                return ResourceManager.GetString("strValidContainerEndWithDash", resourceCulture);
            }
        }
        
        public static string strValidContainerLowercase {
            get {
                return ResourceManager.GetString("strValidContainerLowercase", resourceCulture);
            }
        }
        
        public static string strValidContainerMustContain {
            get {
                return ResourceManager.GetString("strValidContainerMustContain", resourceCulture);
            }
        }
        
        public static string strValidContainerStartWithNumberOrLetter {
            get {
                return ResourceManager.GetString("strValidContainerStartWithNumberOrLetter", resourceCulture);
            }
        }
        
        public static string strValidShareBetween3and63 {
            get {
                return ResourceManager.GetString("strValidShareBetween3and63", resourceCulture);
            }
        }
        
        public static string strValidShareEndWithDash {
            get {
                return ResourceManager.GetString("strValidShareEndWithDash", resourceCulture);
            }
        }
        
        public static string strValidShareLowercase {
            get {
                return ResourceManager.GetString("strValidShareLowercase", resourceCulture);
            }
        }
        
        public static string strValidShareMustContain {
            get {
                return ResourceManager.GetString("strValidShareMustContain", resourceCulture);
            }
        }
        
        public static string strValidShareStartWithNumberOrLetter {
            get {
                return ResourceManager.GetString("strValidShareStartWithNumberOrLetter", resourceCulture);
            }
        }
        
        public static string strValue {
            get {
                return ResourceManager.GetString("strValue", resourceCulture);
            }
        }
        
        public static string strValueAlreadyExists {
            get {
                return ResourceManager.GetString("strValueAlreadyExists", resourceCulture);
            }
        }
        
        public static string strVault {
            get {
                return ResourceManager.GetString("strVault", resourceCulture);
            }
        }
        
        public static string strVaultCreationDateDescription {
            get {
                return ResourceManager.GetString("strVaultCreationDateDescription", resourceCulture);
            }
        }
        
        public static string strVaultDescription {
            get {
                return ResourceManager.GetString("strVaultDescription", resourceCulture);
            }
        }
        
        public static string strVaultProperties {
            get {
                return ResourceManager.GetString("strVaultProperties", resourceCulture);
            }
        }
        
        public static string strVaultSizeDescription {
            get {
                return ResourceManager.GetString("strVaultSizeDescription", resourceCulture);
            }
        }
        
        public static string strVersion {
            get {
                return ResourceManager.GetString("strVersion", resourceCulture);
            }
        }
        
        public static string strVersionCurrent {
            get {
                return ResourceManager.GetString("strVersionCurrent", resourceCulture);
            }
        }
        
        public static string strVersionDeleted {
            get {
                return ResourceManager.GetString("strVersionDeleted", resourceCulture);
            }
        }
        
        public static string strVersionId {
            get {
                return ResourceManager.GetString("strVersionId", resourceCulture);
            }
        }
        
        public static string strVersioning {
            get {
                return ResourceManager.GetString("strVersioning", resourceCulture);
            }
        }
        
        public static string strVersioningAnavailable {
            get {
                return ResourceManager.GetString("strVersioningAnavailable", resourceCulture);
            }
        }
        
        public static string strVersionsSize {
            get {
                return ResourceManager.GetString("strVersionsSize", resourceCulture);
            }
        }
        
        public static string strViewDiagnosticInfo {
            get {
                return ResourceManager.GetString("strViewDiagnosticInfo", resourceCulture);
            }
        }
        
        public static string strVirtualFolder {
            get {
                return ResourceManager.GetString("strVirtualFolder", resourceCulture);
            }
        }
        
        public static string strWaitCommand {
            get {
                return ResourceManager.GetString("strWaitCommand", resourceCulture);
            }
        }
        
        public static string strWarningAclForVirtualFolder {
            get {
                return ResourceManager.GetString("strWarningAclForVirtualFolder", resourceCulture);
            }
        }
        
        public static string strWarningAclVirtualOnlyForSubfolders {
            get {
                return ResourceManager.GetString("strWarningAclVirtualOnlyForSubfolders", resourceCulture);
            }
        }
        
        public static string strWebsiteError {
            get {
                return ResourceManager.GetString("strWebsiteError", resourceCulture);
            }
        }
        
        public static string strWebsiteSuffixNote {
            get {
                return ResourceManager.GetString("strWebsiteSuffixNote", resourceCulture);
            }
        }
        
        public static string strWebUrl {
            get {
                return ResourceManager.GetString("strWebUrl", resourceCulture);
            }
        }
        
        public static string strWebUrl_CanGenerateHTMLonlyForFiles {
            get {
                return ResourceManager.GetString("strWebUrl_CanGenerateHTMLonlyForFiles", resourceCulture);
            }
        }
        
        public static string strWebUrlDescription {
            get {
                return ResourceManager.GetString("strWebUrlDescription", resourceCulture);
            }
        }
        
        public static string strWeEncounteredAnError {
            get {
                return ResourceManager.GetString("strWeEncounteredAnError", resourceCulture);
            }
        }
        
        public static string strWelcomeDescription {
            get {
                return ResourceManager.GetString("strWelcomeDescription", resourceCulture);
            }
        }
        
        public static string strWelcomeDescriptionExport {
            get {
                return ResourceManager.GetString("strWelcomeDescriptionExport", resourceCulture);
            }
        }
        
        public static string strWelcomeTitleCreateExport {
            get {
                return ResourceManager.GetString("strWelcomeTitleCreateExport", resourceCulture);
            }
        }
        
        public static string strWelcomeTitleUpdateExport {
            get {
                return ResourceManager.GetString("strWelcomeTitleUpdateExport", resourceCulture);
            }
        }
        
        public static string strWelcomeTitleUpdateImport {
            get {
                return ResourceManager.GetString("strWelcomeTitleUpdateImport", resourceCulture);
            }
        }
        
        public static string strWhatIsNew {
            get {
                return ResourceManager.GetString("strWhatIsNew", resourceCulture);
            }
        }
        
        public static string strWhenUptoadTo {
            get {
                return ResourceManager.GetString("strWhenUptoadTo", resourceCulture);
            }
        }
        
        public static string strWithCondition {
            get {
                return ResourceManager.GetString("strWithCondition", resourceCulture);
            }
        }
        
        public static string strWizardCancelled {
            get {
                return ResourceManager.GetString("strWizardCancelled", resourceCulture);
            }
        }
        
        public static string strWizardCancelQuestion {
            get {
                return ResourceManager.GetString("strWizardCancelQuestion", resourceCulture);
            }
        }
        
        public static string strWouldYouLikeEnableShowDeletedVersion {
            get {
                return ResourceManager.GetString("strWouldYouLikeEnableShowDeletedVersion", resourceCulture);
            }
        }
        
        public static string strWouldYouLikeToOverwrite {
            get {
                return ResourceManager.GetString("strWouldYouLikeToOverwrite", resourceCulture);
            }
        }
        
        public static string strWrite {
            get {
                return ResourceManager.GetString("strWrite", resourceCulture);
            }
        }
        
        public static string strWriteACP {
            get {
                return ResourceManager.GetString("strWriteACP", resourceCulture);
            }
        }
        
        public static string strYesForWrapper {
            get {
                return ResourceManager.GetString("strYesForWrapper", resourceCulture);
            }
        }
        
        public static string strYouCannotAddMoreThan1000LifecycleRules {
            get {
                return ResourceManager.GetString("strYouCannotAddMoreThan1000LifecycleRules", resourceCulture);
            }
        }
        
        public static string strYouCanSpecify1000Rules {
            get {
                return ResourceManager.GetString("strYouCanSpecify1000Rules", resourceCulture);
            }
        }
        
        public static string strYouCantUseSlash {
            get {
                return ResourceManager.GetString("strYouCantUseSlash", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap success {
            get {
                object obj = ResourceManager.GetObject("success", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string SuccessExportToFile {
            get {
                return ResourceManager.GetString("SuccessExportToFile", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap swiftstack_add {
            get {
                object obj = ResourceManager.GetObject("swiftstack_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap swiftstack_round {
            get {
                object obj = ResourceManager.GetObject("swiftstack_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap swiftstack16 {
            get {
                object obj = ResourceManager.GetObject("swiftstack16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap swiftstack32 {
            get {
                object obj = ResourceManager.GetObject("swiftstack32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap think_on16 {
            get {
                object obj = ResourceManager.GetObject("think_on16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap think_on32 {
            get {
                object obj = ResourceManager.GetObject("think_on32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap thinkon_add32 {
            get {
                object obj = ResourceManager.GetObject("thinkon_add32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap thinkon_round {
            get {
                object obj = ResourceManager.GetObject("thinkon_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tiscali_16 {
            get {
                object obj = ResourceManager.GetObject("Tiscali_16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tiscali_32 {
            get {
                object obj = ResourceManager.GetObject("Tiscali_32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tiscali_32_add {
            get {
                object obj = ResourceManager.GetObject("Tiscali_32_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Tiscali_panel {
            get {
                object obj = ResourceManager.GetObject("Tiscali_panel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TokenCleanupPattern {
            get {
                return ResourceManager.GetString("TokenCleanupPattern", resourceCulture);
            }
        }
        
        public static string TokenToActivateLicense {
            get {
                return ResourceManager.GetString("TokenToActivateLicense", resourceCulture);
            }
        }
        
        public static string TokenToGetLicenseInformation {
            get {
                return ResourceManager.GetString("TokenToGetLicenseInformation", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap tooltip {
            get {
                object obj = ResourceManager.GetObject("tooltip", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static string TrialOptionAlias {
            get {
                return ResourceManager.GetString("TrialOptionAlias", resourceCulture);
            }
        }
        
        public static string TrialOptionName {
            get {
                return ResourceManager.GetString("TrialOptionName", resourceCulture);
            }
        }
        
        public static string UnexpectedlyErrorDuringImportDataFormatMessage {
            get {
                return ResourceManager.GetString("UnexpectedlyErrorDuringImportDataFormatMessage", resourceCulture);
            }
        }
        
        public static string ValidIpElementRegExpr {
            get {
                return ResourceManager.GetString("ValidIpElementRegExpr", resourceCulture);
            }
        }
        
        public static System.Drawing.Bitmap verizon_add {
            get {
                object obj = ResourceManager.GetObject("verizon_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap verizon_round {
            get {
                object obj = ResourceManager.GetObject("verizon_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap verizon16 {
            get {
                object obj = ResourceManager.GetObject("verizon16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap verizon32 {
            get {
                object obj = ResourceManager.GetObject("verizon32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vmWare_add {
            get {
                object obj = ResourceManager.GetObject("vmWare_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vmWare_round {
            get {
                object obj = ResourceManager.GetObject("vmWare_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vmWare16 {
            get {
                object obj = ResourceManager.GetObject("vmWare16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap vmWare32 {
            get {
                object obj = ResourceManager.GetObject("vmWare32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap Warning_32x32 {
            get {
                object obj = ResourceManager.GetObject("Warning_32x32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap warning32 {
            get {
                object obj = ResourceManager.GetObject("warning32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wasabi_round {
            get {
                object obj = ResourceManager.GetObject("wasabi_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wasabi16 {
            get {
                object obj = ResourceManager.GetObject("wasabi16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wasabi32 {
            get {
                object obj = ResourceManager.GetObject("wasabi32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap wizard_left_panel {
            get {
                object obj = ResourceManager.GetObject("wizard_left_panel", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap WizardBannerRightImage {
            get {
                object obj = ResourceManager.GetObject("WizardBannerRightImage", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap z_a_select {
            get {
                object obj = ResourceManager.GetObject("z_a_select", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zetta_add {
            get {
                object obj = ResourceManager.GetObject("zetta_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zetta_round {
            get {
                object obj = ResourceManager.GetObject("zetta_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zetta16 {
            get {
                object obj = ResourceManager.GetObject("zetta16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zetta32 {
            get {
                object obj = ResourceManager.GetObject("zetta32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zettagrid_add {
            get {
                object obj = ResourceManager.GetObject("zettagrid_add", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zettagrid_round {
            get {
                object obj = ResourceManager.GetObject("zettagrid_round", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zettagrid16 {
            get {
                object obj = ResourceManager.GetObject("zettagrid16", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        public static System.Drawing.Bitmap zettagrid32 {
            get {
                object obj = ResourceManager.GetObject("zettagrid32", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
