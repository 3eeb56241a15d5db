using System.Windows.Forms;
using TorbeRo.Client.IO;
using TorbeRo.Explorer.Console.Dialogs;
using TorbeRo.GoogleClient.Google;

namespace TorbeRo.Explorer.Console
{
    public partial class ExplorerForm
    {
        private void ShowGoogleLifecycleRules()
        {
            GoogleLifecycleRules dialog = null;
            Run(() => dialog = new GoogleLifecycleRules((GoogleStorage)SelectedAccount, SelectedItem.GetName()));
            if (dialog == null)
                return;

            using (dialog)
            {
                dialog.ShowDialog(this);
            }
        }

        private void NewB2Bucket(B2Storage storage)
        {
            using (var dialog = new NewBucketB2(ViewState.Hidden) { CloudInstance = storage, ShowBucketLocation = false, BucketTypeVisible = true })
            {
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => storage.CreateBucket(dialog.EnteredName, dialog.GetBucketTypes()));
            }
        }

        private void NewGoogleBucket(GoogleStorage storage)
        {
            using (var dialog = new NewBucket(ViewState.Visible) { CloudInstance = storage, ShowStorageClass = true })
            {
                dialog.FillLocations();
                if (dialog.ShowDialog(this) == DialogResult.OK)
                    Run(() => storage.CreateBucket(dialog.EnteredName, dialog.BucketLocation.GetCode(), (GoogleStorageClasses)dialog.StorageClass));
            }
        }
    }
}
