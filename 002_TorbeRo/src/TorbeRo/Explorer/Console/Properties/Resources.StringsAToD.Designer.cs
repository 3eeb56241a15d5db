namespace TorbeRo.Explorer.Console.Properties {
    using System;
    
    public partial class Resources {
        
        public static string strAmazonCloudWatch {
            get {
                return ResourceManager.GetString("strAmazonCloudWatch", resourceCulture);
            }
        }
        public static string strAmazonEC2 {
            get {
                return ResourceManager.GetString("strAmazonEC2", resourceCulture);
            }
        }
        public static string strAmazonGlacier {
            get {
                return ResourceManager.GetString("strAmazonGlacier", resourceCulture);
            }
        }
        public static string strAmazonRDS {
            get {
                return ResourceManager.GetString("strAmazonRDS", resourceCulture);
            }
        }
        public static string strAmazonRoute53 {
            get {
                return ResourceManager.GetString("strAmazonRoute53", resourceCulture);
            }
        }
        public static string strAmazonS3 {
            get {
                return ResourceManager.GetString("strAmazonS3", resourceCulture);
            }
        }
        public static string strAmazonS3Policy {
            get {
                return ResourceManager.GetString("strAmazonS3Policy", resourceCulture);
            }
        }
        public static string strAmazonSimpleDB {
            get {
                return ResourceManager.GetString("strAmazonSimpleDB", resourceCulture);
            }
        }
        public static string strAmazonSNS {
            get {
                return ResourceManager.GetString("strAmazonSNS", resourceCulture);
            }
        }
        public static string strAmazonSQS {
            get {
                return ResourceManager.GetString("strAmazonSQS", resourceCulture);
            }
        }
        public static string strAmazonVPC {
            get {
                return ResourceManager.GetString("strAmazonVPC", resourceCulture);
            }
        }
        public static string strAny {
            get {
                return ResourceManager.GetString("strAny", resourceCulture);
            }
        }
        public static string strAnyBucketText {
            get {
                return ResourceManager.GetString("strAnyBucketText", resourceCulture);
            }
        }
        public static string strApply {
            get {
                return ResourceManager.GetString("strApply", resourceCulture);
            }
        }
        public static string strApplyACL {
            get {
                return ResourceManager.GetString("strApplyACL", resourceCulture);
            }
        }
        public static string strApplyACLAfterDate {
            get {
                return ResourceManager.GetString("strApplyACLAfterDate", resourceCulture);
            }
        }
        public static string strApplyPolicyForGroupOperation {
            get {
                return ResourceManager.GetString("strApplyPolicyForGroupOperation", resourceCulture);
            }
        }
        public static string strApplyPolicyForUserOperation {
            get {
                return ResourceManager.GetString("strApplyPolicyForUserOperation", resourceCulture);
            }
        }
        public static string strApplyPublicPrivateSettings {
            get {
                return ResourceManager.GetString("strApplyPublicPrivateSettings", resourceCulture);
            }
        }
        public static string strArchiveCompressed {
            get {
                return ResourceManager.GetString("strArchiveCompressed", resourceCulture);
            }
        }
        public static string strArchiveCreationDateDescription {
            get {
                return ResourceManager.GetString("strArchiveCreationDateDescription", resourceCulture);
            }
        }
        public static string strArchiveId {
            get {
                return ResourceManager.GetString("strArchiveId", resourceCulture);
            }
        }
        public static string strArchiveIdDescription {
            get {
                return ResourceManager.GetString("strArchiveIdDescription", resourceCulture);
            }
        }
        public static string strArchiveProperties {
            get {
                return ResourceManager.GetString("strArchiveProperties", resourceCulture);
            }
        }
        public static string strArchiveToGlacierMustBeBeforeExpiration {
            get {
                return ResourceManager.GetString("strArchiveToGlacierMustBeBeforeExpiration", resourceCulture);
            }
        }
        public static string strARN {
            get {
                return ResourceManager.GetString("strARN", resourceCulture);
            }
        }
        public static string strARN2 {
            get {
                return ResourceManager.GetString("strARN2", resourceCulture);
            }
        }
        public static string strARNDescription {
            get {
                return ResourceManager.GetString("strARNDescription", resourceCulture);
            }
        }
        public static string strAttachPolicy {
            get {
                return ResourceManager.GetString("strAttachPolicy", resourceCulture);
            }
        }
        public static string strAttemptingToConnect {
            get {
                return ResourceManager.GetString("strAttemptingToConnect", resourceCulture);
            }
        }
        public static string strAutomaticallyGeneratedByCloudberryExplorer {
            get {
                return ResourceManager.GetString("strAutomaticallyGeneratedByCloudberryExplorer", resourceCulture);
            }
        }
        public static string strAutomaticallyGeneratedByCloudberryExplorerForBucket {
            get {
                return ResourceManager.GetString("strAutomaticallyGeneratedByCloudberryExplorerForBucket", resourceCulture);
            }
        }
        public static string strAutoScaling {
            get {
                return ResourceManager.GetString("strAutoScaling", resourceCulture);
            }
        }
        public static string strAvaiting {
            get {
                return ResourceManager.GetString("strAvaiting", resourceCulture);
            }
        }
        public static string strAwsSES {
            get {
                return ResourceManager.GetString("strAwsSES", resourceCulture);
            }
        }
        public static string strAwsSTS {
            get {
                return ResourceManager.GetString("strAwsSTS", resourceCulture);
            }
        }
        public static string strAwsWebsite {
            get {
                return ResourceManager.GetString("strAwsWebsite", resourceCulture);
            }
        }
        public static string strAzureBlobStorage {
            get {
                return ResourceManager.GetString("strAzureBlobStorage", resourceCulture);
            }
        }
        public static string strBackupLocationGovCloud {
            get {
                return ResourceManager.GetString("strBackupLocationGovCloud", resourceCulture);
            }
        }
        public static string strBaseConsoleName {
            get {
                return ResourceManager.GetString("strBaseConsoleName", resourceCulture);
            }
        }
        public static string strBatchDeleteCommandName {
            get {
                return ResourceManager.GetString("strBatchDeleteCommandName", resourceCulture);
            }
        }
        public static string strBeta {
            get {
                return ResourceManager.GetString("strBeta", resourceCulture);
            }
        }
        public static string strBetaExpire {
            get {
                return ResourceManager.GetString("strBetaExpire", resourceCulture);
            }
        }
        public static string strBit {
            get {
                return ResourceManager.GetString("strBit", resourceCulture);
            }
        }
        public static string strBlobTypeAppend {
            get {
                return ResourceManager.GetString("strBlobTypeAppend", resourceCulture);
            }
        }
        public static string strBlobTypeBlock {
            get {
                return ResourceManager.GetString("strBlobTypeBlock", resourceCulture);
            }
        }
        public static string strBlobTypePage {
            get {
                return ResourceManager.GetString("strBlobTypePage", resourceCulture);
            }
        }
        public static string strBucket {
            get {
                return ResourceManager.GetString("strBucket", resourceCulture);
            }
        }
        public static string strBucket2 {
            get {
                return ResourceManager.GetString("strBucket2", resourceCulture);
            }
        }
        public static string strBucketAlreadyExists {
            get {
                return ResourceManager.GetString("strBucketAlreadyExists", resourceCulture);
            }
        }
        public static string strBucketLocationAPAC {
            get {
                return ResourceManager.GetString("strBucketLocationAPAC", resourceCulture);
            }
        }
        public static string strBucketLocationApacMumbai {
            get {
                return ResourceManager.GetString("strBucketLocationApacMumbai", resourceCulture);
            }
        }
        public static string strBucketLocationApacSeoul {
            get {
                return ResourceManager.GetString("strBucketLocationApacSeoul", resourceCulture);
            }
        }
        public static string strBucketLocationApacSydney {
            get {
                return ResourceManager.GetString("strBucketLocationApacSydney", resourceCulture);
            }
        }
        public static string strBucketLocationApacTokyo {
            get {
                return ResourceManager.GetString("strBucketLocationApacTokyo", resourceCulture);
            }
        }
        public static string strBucketLocationCanadaCentral {
            get {
                return ResourceManager.GetString("strBucketLocationCanadaCentral", resourceCulture);
            }
        }
        public static string strBucketLocationChinaNorth {
            get {
                return ResourceManager.GetString("strBucketLocationChinaNorth", resourceCulture);
            }
        }
        public static string strBucketLocationEUCentral {
            get {
                return ResourceManager.GetString("strBucketLocationEUCentral", resourceCulture);
            }
        }
        public static string strBucketLocationEUGOOGLE {
            get {
                return ResourceManager.GetString("strBucketLocationEUGOOGLE", resourceCulture);
            }
        }
        public static string strBucketLocationEULondon {
            get {
                return ResourceManager.GetString("strBucketLocationEULondon", resourceCulture);
            }
        }
        public static string strBucketLocationEUS3 {
            get {
                return ResourceManager.GetString("strBucketLocationEUS3", resourceCulture);
            }
        }
        public static string strBucketLocationSaoPauloBrazil {
            get {
                return ResourceManager.GetString("strBucketLocationSaoPauloBrazil", resourceCulture);
            }
        }
        public static string strBucketLocationUSEast2 {
            get {
                return ResourceManager.GetString("strBucketLocationUSEast2", resourceCulture);
            }
        }
        public static string strBucketLocationUSN {
            get {
                return ResourceManager.GetString("strBucketLocationUSN", resourceCulture);
            }
        }
        public static string strBucketLocationUSStandard {
            get {
                return ResourceManager.GetString("strBucketLocationUSStandard", resourceCulture);
            }
        }
        public static string strBucketLocationUSWEST2 {
            get {
                return ResourceManager.GetString("strBucketLocationUSWEST2", resourceCulture);
            }
        }
        public static string strBucketLog {
            get {
                return ResourceManager.GetString("strBucketLog", resourceCulture);
            }
        }
        public static string strBucketLogStatus {
            get {
                return ResourceManager.GetString("strBucketLogStatus", resourceCulture);
            }
        }
        public static string strBucketName {
            get {
                return ResourceManager.GetString("strBucketName", resourceCulture);
            }
        }
        public static string strBucketNameForFileDescription {
            get {
                return ResourceManager.GetString("strBucketNameForFileDescription", resourceCulture);
            }
        }
        public static string strBucketNameForWrapper {
            get {
                return ResourceManager.GetString("strBucketNameForWrapper", resourceCulture);
            }
        }
        public static string strBucketNotSupportVirtualHosting {
            get {
                return ResourceManager.GetString("strBucketNotSupportVirtualHosting", resourceCulture);
            }
        }
        public static string strBucketType {
            get {
                return ResourceManager.GetString("strBucketType", resourceCulture);
            }
        }
        public static string strBucketTypePrivate {
            get {
                return ResourceManager.GetString("strBucketTypePrivate", resourceCulture);
            }
        }
        public static string strBucketTypePublic {
            get {
                return ResourceManager.GetString("strBucketTypePublic", resourceCulture);
            }
        }
        public static string strBuild {
            get {
                return ResourceManager.GetString("strBuild", resourceCulture);
            }
        }
        public static string strButtonDelete {
            get {
                return ResourceManager.GetString("strButtonDelete", resourceCulture);
            }
        }
        public static string strButtonRemove {
            get {
                return ResourceManager.GetString("strButtonRemove", resourceCulture);
            }
        }
        public static string strCancel {
            get {
                return ResourceManager.GetString("strCancel", resourceCulture);
            }
        }
        public static string strCancelCopyConfirmation {
            get {
                return ResourceManager.GetString("strCancelCopyConfirmation", resourceCulture);
            }
        }
        public static string strCanceled {
            get {
                return ResourceManager.GetString("strCanceled", resourceCulture);
            }
        }

        public static string strCancelImportExportJob {
            get {
                return ResourceManager.GetString("strCancelImportExportJob", resourceCulture);
            }
        }
        public static string strCancell {
            get {
                return ResourceManager.GetString("strCancell", resourceCulture);
            }
        }
        public static string strCancelOperations {
            get {
                return ResourceManager.GetString("strCancelOperations", resourceCulture);
            }
        }
        public static string strCancelQueue {
            get {
                return ResourceManager.GetString("strCancelQueue", resourceCulture);
            }
        }
        public static string strCancelSelectedConfirmation {
            get {
                return ResourceManager.GetString("strCancelSelectedConfirmation", resourceCulture);
            }
        }
        public static string strCannedPolicyDescription {
            get {
                return ResourceManager.GetString("strCannedPolicyDescription", resourceCulture);
            }
        }
        public static string strCannedPolicyName {
            get {
                return ResourceManager.GetString("strCannedPolicyName", resourceCulture);
            }
        }
        public static string strCannotOpenFile {
            get {
                return ResourceManager.GetString("strCannotOpenFile", resourceCulture);
            }
        }
        public static string strCantAddSpecifiedBucket {
            get {
                return ResourceManager.GetString("strCantAddSpecifiedBucket", resourceCulture);
            }
        }
        public static string strCantContainNationalCharachters {
            get {
                return ResourceManager.GetString("strCantContainNationalCharachters", resourceCulture);
            }
        }
        public static string strCantCopyToRoot {
            get {
                return ResourceManager.GetString("strCantCopyToRoot", resourceCulture);
            }
        }
        public static string strCantGenerateUrlsForChunks {
            get {
                return ResourceManager.GetString("strCantGenerateUrlsForChunks", resourceCulture);
            }
        }
        public static string strCantReadACL {
            get {
                return ResourceManager.GetString("strCantReadACL", resourceCulture);
            }
        }
        public static string strCantSelectRoot {
            get {
                return ResourceManager.GetString("strCantSelectRoot", resourceCulture);
            }
        }
        public static string strCapacityDetails {
            get {
                return ResourceManager.GetString("strCapacityDetails", resourceCulture);
            }
        }
        public static string strCapacityLimit {
            get {
                return ResourceManager.GetString("strCapacityLimit", resourceCulture);
            }
        }
        public static string strCapacityReport {
            get {
                return ResourceManager.GetString("strCapacityReport", resourceCulture);
            }
        }
        public static string strCapacityTotalSize {
            get {
                return ResourceManager.GetString("strCapacityTotalSize", resourceCulture);
            }
        }
        public static string strChangeEncryptionPassword {
            get {
                return ResourceManager.GetString("strChangeEncryptionPassword", resourceCulture);
            }
        }
        public static string strChangeLanguageRestartConsole {
            get {
                return ResourceManager.GetString("strChangeLanguageRestartConsole", resourceCulture);
            }
        }
        public static string strChangeLogging {
            get {
                return ResourceManager.GetString("strChangeLogging", resourceCulture);
            }
        }
        public static string strChangeLoggingConfirmation {
            get {
                return ResourceManager.GetString("strChangeLoggingConfirmation", resourceCulture);
            }
        }
        public static string strChangePasswordRequestSent {
            get {
                return ResourceManager.GetString("strChangePasswordRequestSent", resourceCulture);
            }
        }
        public static string strChangePrivateContentDistributionCommand {
            get {
                return ResourceManager.GetString("strChangePrivateContentDistributionCommand", resourceCulture);
            }
        }
        public static string strCheckingForUpdate {
            get {
                return ResourceManager.GetString("strCheckingForUpdate", resourceCulture);
            }
        }
        public static string strChunksToVersioning {
            get {
                return ResourceManager.GetString("strChunksToVersioning", resourceCulture);
            }
        }
        public static string strClearResults {
            get {
                return ResourceManager.GetString("strClearResults", resourceCulture);
            }
        }
        public static string strClickNextToStartOperations {
            get {
                return ResourceManager.GetString("strClickNextToStartOperations", resourceCulture);
            }
        }
        public static string strClientId {
            get {
                return ResourceManager.GetString("strClientId", resourceCulture);
            }
        }
        public static string strClientSecret {
            get {
                return ResourceManager.GetString("strClientSecret", resourceCulture);
            }
        }
        public static string strClose {
            get {
                return ResourceManager.GetString("strClose", resourceCulture);
            }
        }
        public static string strClose2 {
            get {
                return ResourceManager.GetString("strClose2", resourceCulture);
            }
        }
        public static string strCloseAllButThis {
            get {
                return ResourceManager.GetString("strCloseAllButThis", resourceCulture);
            }
        }
        public static string strCloseAllButThisConfirmation {
            get {
                return ResourceManager.GetString("strCloseAllButThisConfirmation", resourceCulture);
            }
        }
        public static string strCloseCtrlW {
            get {
                return ResourceManager.GetString("strCloseCtrlW", resourceCulture);
            }
        }
        public static string strCloseWizardConfirmationMessage {
            get {
                return ResourceManager.GetString("strCloseWizardConfirmationMessage", resourceCulture);
            }
        }
        public static string strCloudBerryMBSIAMRoleWizardSummaryTitle {
            get {
                return ResourceManager.GetString("strCloudBerryMBSIAMRoleWizardSummaryTitle", resourceCulture);
            }
        }
        public static string strCloudBerryMBSIAMWizardProgressTitle {
            get {
                return ResourceManager.GetString("strCloudBerryMBSIAMWizardProgressTitle", resourceCulture);
            }
        }
        public static string strCloudContainerTypeArchive {
            get {
                return ResourceManager.GetString("strCloudContainerTypeArchive", resourceCulture);
            }
        }
        public static string strCloudContainerTypeStandard {
            get {
                return ResourceManager.GetString("strCloudContainerTypeStandard", resourceCulture);
            }
        }
        public static string strCloudFrontAccessLog {
            get {
                return ResourceManager.GetString("strCloudFrontAccessLog", resourceCulture);
            }
        }
        public static string strCloudFrontAccessLogStatus {
            get {
                return ResourceManager.GetString("strCloudFrontAccessLogStatus", resourceCulture);
            }
        }
        public static string strCName1 {
            get {
                return ResourceManager.GetString("strCName1", resourceCulture);
            }
        }
        public static string strCName1Description {
            get {
                return ResourceManager.GetString("strCName1Description", resourceCulture);
            }
        }
        public static string strCName2 {
            get {
                return ResourceManager.GetString("strCName2", resourceCulture);
            }
        }
        public static string strCName2Description {
            get {
                return ResourceManager.GetString("strCName2Description", resourceCulture);
            }
        }
        public static string strCnameDoNotUse {
            get {
                return ResourceManager.GetString("strCnameDoNotUse", resourceCulture);
            }
        }
        public static string strCnameSummary {
            get {
                return ResourceManager.GetString("strCnameSummary", resourceCulture);
            }
        }
        public static string strCNAMESWithHTTPSIsNotCurrentlySupported {
            get {
                return ResourceManager.GetString("strCNAMESWithHTTPSIsNotCurrentlySupported", resourceCulture);
            }
        }
        public static string strCnameTemplate {
            get {
                return ResourceManager.GetString("strCnameTemplate", resourceCulture);
            }
        }
        public static string strCommandCompare {
            get {
                return ResourceManager.GetString("strCommandCompare", resourceCulture);
            }
        }
        public static string strCommandDeleteWebsite {
            get {
                return ResourceManager.GetString("strCommandDeleteWebsite", resourceCulture);
            }
        }
        public static string strCommandGetWebsite {
            get {
                return ResourceManager.GetString("strCommandGetWebsite", resourceCulture);
            }
        }
        public static string strCommandPutWebsite {
            get {
                return ResourceManager.GetString("strCommandPutWebsite", resourceCulture);
            }
        }
        public static string strComment {
            get {
                return ResourceManager.GetString("strComment", resourceCulture);
            }
        }
        public static string strCommentDescription {
            get {
                return ResourceManager.GetString("strCommentDescription", resourceCulture);
            }
        }
        public static string strCompare {
            get {
                return ResourceManager.GetString("strCompare", resourceCulture);
            }
        }
        public static string strCompareByContentNote {
            get {
                return ResourceManager.GetString("strCompareByContentNote", resourceCulture);
            }
        }
        public static string strCompareFolders {
            get {
                return ResourceManager.GetString("strCompareFolders", resourceCulture);
            }
        }
        public static string strComparison {
            get {
                return ResourceManager.GetString("strComparison", resourceCulture);
            }
        }
        public static string strCompress {
            get {
                return ResourceManager.GetString("strCompress", resourceCulture);
            }
        }
        public static string strCompressionNote {
            get {
                return ResourceManager.GetString("strCompressionNote", resourceCulture);
            }
        }
        public static string strConfigFilesFilter {
            get {
                return ResourceManager.GetString("strConfigFilesFilter", resourceCulture);
            }
        }
        public static string strConnectionFailed {
            get {
                return ResourceManager.GetString("strConnectionFailed", resourceCulture);
            }
        }
        public static string strConnectionFailedCheckCredentials {
            get {
                return ResourceManager.GetString("strConnectionFailedCheckCredentials", resourceCulture);
            }
        }
        public static string strConnectionSuccess {
            get {
                return ResourceManager.GetString("strConnectionSuccess", resourceCulture);
            }
        }
        public static string strContainer {
            get {
                return ResourceManager.GetString("strContainer", resourceCulture);
            }
        }
        public static string strContainerAlreadyExists {
            get {
                return ResourceManager.GetString("strContainerAlreadyExists", resourceCulture);
            }
        }
        public static string strContainerName {
            get {
                return ResourceManager.GetString("strContainerName", resourceCulture);
            }
        }
        public static string strContainerNameForFileDescription {
            get {
                return ResourceManager.GetString("strContainerNameForFileDescription", resourceCulture);
            }
        }
        public static string strContainerNameForWrapper {
            get {
                return ResourceManager.GetString("strContainerNameForWrapper", resourceCulture);
            }
        }
        public static string strContenttypeAlreadyExist {
            get {
                return ResourceManager.GetString("strContenttypeAlreadyExist", resourceCulture);
            }
        }
        public static string strContinue {
            get {
                return ResourceManager.GetString("strContinue", resourceCulture);
            }
        }
        public static string strContinueTrial {
            get {
                return ResourceManager.GetString("strContinueTrial", resourceCulture);
            }
        }
        public static string strConvertedFile {
            get {
                return ResourceManager.GetString("strConvertedFile", resourceCulture);
            }
        }
        public static string strCoping {
            get {
                return ResourceManager.GetString("strCoping", resourceCulture);
            }
        }
        public static string strCopy {
            get {
                return ResourceManager.GetString("strCopy", resourceCulture);
            }
        }
        public static string strCopyMoveDisallowBetweenNotSignedUp {
            get {
                return ResourceManager.GetString("strCopyMoveDisallowBetweenNotSignedUp", resourceCulture);
            }
        }
        public static string strCopyMoveInsideCloud {
            get {
                return ResourceManager.GetString("strCopyMoveInsideCloud", resourceCulture);
            }
        }
        public static string strCopyMoveInsideCloudSettings {
            get {
                return ResourceManager.GetString("strCopyMoveInsideCloudSettings", resourceCulture);
            }
        }
        public static string strCopyRehydration {
            get {
                return ResourceManager.GetString("strCopyRehydration", resourceCulture);
            }
        }
        public static string strCopyWithSizes {
            get {
                return ResourceManager.GetString("strCopyWithSizes", resourceCulture);
            }
        }
        public static string strCounting {
            get {
                return ResourceManager.GetString("strCounting", resourceCulture);
            }
        }
        public static string strCreateArchive {
            get {
                return ResourceManager.GetString("strCreateArchive", resourceCulture);
            }
        }
        public static string strCreateDistribultion {
            get {
                return ResourceManager.GetString("strCreateDistribultion", resourceCulture);
            }
        }
        public static string strCreateDistributionCommand {
            get {
                return ResourceManager.GetString("strCreateDistributionCommand", resourceCulture);
            }
        }
        public static string strCreateDistributionConfirmation {
            get {
                return ResourceManager.GetString("strCreateDistributionConfirmation", resourceCulture);
            }
        }
        public static string strCreatedRole {
            get {
                return ResourceManager.GetString("strCreatedRole", resourceCulture);
            }
        }
        public static string strCreatedUser {
            get {
                return ResourceManager.GetString("strCreatedUser", resourceCulture);
            }
        }
        public static string strCreateFolder {
            get {
                return ResourceManager.GetString("strCreateFolder", resourceCulture);
            }
        }
        public static string strCreateJobRequestFailed {
            get {
                return ResourceManager.GetString("strCreateJobRequestFailed", resourceCulture);
            }
        }
        public static string strCreateNewBucket {
            get {
                return ResourceManager.GetString("strCreateNewBucket", resourceCulture);
            }
        }
        public static string strCreateNewCloudBerryMBSIAMRoleWizard {
            get {
                return ResourceManager.GetString("strCreateNewCloudBerryMBSIAMRoleWizard", resourceCulture);
            }
        }
        public static string strCreateNewContainer {
            get {
                return ResourceManager.GetString("strCreateNewContainer", resourceCulture);
            }
        }
        public static string strCreateNewRoleWizardTitle {
            get {
                return ResourceManager.GetString("strCreateNewRoleWizardTitle", resourceCulture);
            }
        }
        public static string strCreateNewShare {
            get {
                return ResourceManager.GetString("strCreateNewShare", resourceCulture);
            }
        }
        public static string strCreatePolicy {
            get {
                return ResourceManager.GetString("strCreatePolicy", resourceCulture);
            }
        }
        public static string strCreateRoleOperation {
            get {
                return ResourceManager.GetString("strCreateRoleOperation", resourceCulture);
            }
        }
        public static string strCreateRoleWizardDescription {
            get {
                return ResourceManager.GetString("strCreateRoleWizardDescription", resourceCulture);
            }
        }
        
        public static string strCreateStreamingDistribultion {
            get {
                return ResourceManager.GetString("strCreateStreamingDistribultion", resourceCulture);
            }
        }
        public static string strCreateStreamingDistributionCommand {
            get {
                return ResourceManager.GetString("strCreateStreamingDistributionCommand", resourceCulture);
            }
        }
        public static string strCreateStreamingDistributionConfirmation {
            get {
                return ResourceManager.GetString("strCreateStreamingDistributionConfirmation", resourceCulture);
            }
        }
        public static string strCreateUser {
            get {
                return ResourceManager.GetString("strCreateUser", resourceCulture);
            }
        }
        public static string strCreateUserDescription {
            get {
                return ResourceManager.GetString("strCreateUserDescription", resourceCulture);
            }
        }
        public static string strCreateUserOperation {
            get {
                return ResourceManager.GetString("strCreateUserOperation", resourceCulture);
            }
        }
        public static string strCurrentFilesSize {
            get {
                return ResourceManager.GetString("strCurrentFilesSize", resourceCulture);
            }
        }
        public static string strCurrentSpeed {
            get {
                return ResourceManager.GetString("strCurrentSpeed", resourceCulture);
            }
        }
        public static string strCustomOriginInvalidation {
            get {
                return ResourceManager.GetString("strCustomOriginInvalidation", resourceCulture);
            }
        }
        public static string strCustomOriginInvalidationDescription {
            get {
                return ResourceManager.GetString("strCustomOriginInvalidationDescription", resourceCulture);
            }
        }
        public static string strDateCreated {
            get {
                return ResourceManager.GetString("strDateCreated", resourceCulture);
            }
        }
        public static string strDateModified {
            get {
                return ResourceManager.GetString("strDateModified", resourceCulture);
            }
        }
        public static string strDebugLevel {
            get {
                return ResourceManager.GetString("strDebugLevel", resourceCulture);
            }
        }
        public static string strDebugLevelNote {
            get {
                return ResourceManager.GetString("strDebugLevelNote", resourceCulture);
            }
        }
        public static string strDefaultCacheBehavior {
            get {
                return ResourceManager.GetString("strDefaultCacheBehavior", resourceCulture);
            }
        }
        public static string strDelete {
            get {
                return ResourceManager.GetString("strDelete", resourceCulture);
            }
        }
        public static string strDeleteBucketMFAConfirmation {
            get {
                return ResourceManager.GetString("strDeleteBucketMFAConfirmation", resourceCulture);
            }
        }
        public static string strDeleteBucketVersionsConfirmation {
            get {
                return ResourceManager.GetString("strDeleteBucketVersionsConfirmation", resourceCulture);
            }
        }
        public static string strDeleteCloudFrontDistribution {
            get {
                return ResourceManager.GetString("strDeleteCloudFrontDistribution", resourceCulture);
            }
        }
        public static string strDeleteConfirmation {
            get {
                return ResourceManager.GetString("strDeleteConfirmation", resourceCulture);
            }
        }
        public static string strDeleteContentTypeConfirmation {
            get {
                return ResourceManager.GetString("strDeleteContentTypeConfirmation", resourceCulture);
            }
        }
        public static string strDeleted {
            get {
                return ResourceManager.GetString("strDeleted", resourceCulture);
            }
        }
        public static string strDeleteDistribution {
            get {
                return ResourceManager.GetString("strDeleteDistribution", resourceCulture);
            }
        }
        public static string strDeleteDistributionCommand {
            get {
                return ResourceManager.GetString("strDeleteDistributionCommand", resourceCulture);
            }
        }
        public static string strDeleteDistributionConfirmation {
            get {
                return ResourceManager.GetString("strDeleteDistributionConfirmation", resourceCulture);
            }
        }
        public static string strDeleteFavorite {
            get {
                return ResourceManager.GetString("strDeleteFavorite", resourceCulture);
            }
        }
        public static string strDeleteFavoriteConfirmation {
            get {
                return ResourceManager.GetString("strDeleteFavoriteConfirmation", resourceCulture);
            }
        }
        public static string strDeleteHeaderConfirmation {
            get {
                return ResourceManager.GetString("strDeleteHeaderConfirmation", resourceCulture);
            }
        }
        public static string strDeleteRules {
            get {
                return ResourceManager.GetString("strDeleteRules", resourceCulture);
            }
        }
        public static string strDeleteSelectedObjectExpirationRules {
            get {
                return ResourceManager.GetString("strDeleteSelectedObjectExpirationRules", resourceCulture);
            }
        }
        public static string strDeleteSelectedUploads {
            get {
                return ResourceManager.GetString("strDeleteSelectedUploads", resourceCulture);
            }
        }
        public static string strDeleteSettings {
            get {
                return ResourceManager.GetString("strDeleteSettings", resourceCulture);
            }
        }
        public static string strDeleteStreamingDistributionCommand {
            get {
                return ResourceManager.GetString("strDeleteStreamingDistributionCommand", resourceCulture);
            }
        }
        public static string strDeleteStreamingDistributionConfirmation {
            get {
                return ResourceManager.GetString("strDeleteStreamingDistributionConfirmation", resourceCulture);
            }
        }
        public static string strDeleteValueQuestion {
            get {
                return ResourceManager.GetString("strDeleteValueQuestion", resourceCulture);
            }
        }
        public static string strDeleteWithSizes {
            get {
                return ResourceManager.GetString("strDeleteWithSizes", resourceCulture);
            }
        }
        public static string strDeleting {
            get {
                return ResourceManager.GetString("strDeleting", resourceCulture);
            }
        }
        public static string strDeliveryMethod {
            get {
                return ResourceManager.GetString("strDeliveryMethod", resourceCulture);
            }
        }
        public static string strDelTabMsg {
            get {
                return ResourceManager.GetString("strDelTabMsg", resourceCulture);
            }
        }
        public static string strDeny {
            get {
                return ResourceManager.GetString("strDeny", resourceCulture);
            }
        }
        public static string strDES {
            get {
                return ResourceManager.GetString("strDES", resourceCulture);
            }
        }
        public static string strDescription {
            get {
                return ResourceManager.GetString("strDescription", resourceCulture);
            }
        }
        public static string strDescriptionOfArchiveDescription {
            get {
                return ResourceManager.GetString("strDescriptionOfArchiveDescription", resourceCulture);
            }
        }
        public static string strDetailsClose {
            get {
                return ResourceManager.GetString("strDetailsClose", resourceCulture);
            }
        }
        public static string strDetailsOpen {
            get {
                return ResourceManager.GetString("strDetailsOpen", resourceCulture);
            }
        }
        public static string strDiagnosticInfo {
            get {
                return ResourceManager.GetString("strDiagnosticInfo", resourceCulture);
            }
        }
        public static string strDifferentAddressCertificate {
            get {
                return ResourceManager.GetString("strDifferentAddressCertificate", resourceCulture);
            }
        }
        public static string strDisabled {
            get {
                return ResourceManager.GetString("strDisabled", resourceCulture);
            }
        }
        public static string strDisk {
            get {
                return ResourceManager.GetString("strDisk", resourceCulture);
            }
        }
        public static string strDistribution {
            get {
                return ResourceManager.GetString("strDistribution", resourceCulture);
            }
        }
        public static string strDistributionDeployed {
            get {
                return ResourceManager.GetString("strDistributionDeployed", resourceCulture);
            }
        }
        public static string strDistributionId {
            get {
                return ResourceManager.GetString("strDistributionId", resourceCulture);
            }
        }
    }
}
