/*
 * Container settings with a name, an enable flag, a write-only Filter, options, and a modal prompt
 * that returns a DialogResult.
 */
using System.Windows.Forms;

internal interface IBucketSettings
{
    string ContainerName { get; set; }
    bool IsEnabled { get; }
    BucketNode Filter { set; }
    CloudAccount Options { get; set; }
    DialogResult ShowPrompt(IWin32Window owner);
}
