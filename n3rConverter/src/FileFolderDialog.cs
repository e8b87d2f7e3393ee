using System.IO;
using System.Windows.Forms;

namespace n3rConverter
{
    /// <summary>
    /// Open dialog that returns either a file or a folder: the file name box starts with a
    /// placeholder name, and accepting it as it is selects the folder shown.
    /// </summary>
    class FileFolderDialog
    {
        const string FolderSelection = "Folder Selection.";

        public string DefaultExt;
        public string Filter;

        /// <summary>Chosen file or folder; empty until a choice is made.</summary>
        public string SelectedPath = "";

        public DialogResult ShowDialog()
        {
            using (OpenFileDialog dialog = new OpenFileDialog())
            {
                dialog.DefaultExt = DefaultExt;
                dialog.Filter = Filter;
                dialog.CheckFileExists = false;
                dialog.ValidateNames = false;
                dialog.FileName = FolderSelection;

                DialogResult result = dialog.ShowDialog();
                if (result == DialogResult.OK)
                {
                    SelectedPath = Path.GetFileName(dialog.FileName) == FolderSelection
                        ? Path.GetDirectoryName(dialog.FileName)
                        : dialog.FileName;
                }
                return result;
            }
        }
    }
}
