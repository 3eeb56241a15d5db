using System.Windows.Forms;

namespace TorbeRo.Explorer.Console.Dialogs
{
    public class LogFileSaveDialog
    {
        private readonly SaveFileDialog m_dialog = new SaveFileDialog { OverwritePrompt = false };

        public void SetFileName(string fileName)
        {
            m_dialog.FileName = fileName;
        }

        public void SetInitialDirectory(string directory)
        {
            m_dialog.InitialDirectory = directory;
        }

        public void SetDefaultExt(string extension)
        {
            m_dialog.DefaultExt = extension;
        }

        public void SetFilter(string filter)
        {
            m_dialog.Filter = filter;
        }

        public void SetTitle(string title)
        {
            m_dialog.Title = title;
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return m_dialog.ShowDialog(owner);
        }

        public string GetFileName()
        {
            return m_dialog.FileName;
        }
    }
}
