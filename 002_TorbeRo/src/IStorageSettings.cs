/*
 * Storage connection settings: access key id, secret key, region, endpoint and bucket name, plus a
 * modal confirm dialog that returns a DialogResult.
 */
using System.Windows.Forms;

internal interface IStorageSettings
{
    string AccessKeyId { get; set; }
    string SecretKey { get; set; }
    string Region { get; set; }
    string Endpoint { get; set; }
    string BucketName { get; set; }
    DialogResult ShowConfirmDialog(IWin32Window owner);
}
