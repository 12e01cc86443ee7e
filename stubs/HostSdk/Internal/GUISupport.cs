// Stand-in for the simulation host's internal GUI support: its open-file dialog with shortcut
// places, and the user's document folders.
using System.IO;
using System.Windows.Forms;

namespace DRAVEVIOInternal.GUISupport
{
    public enum FolderType
    {
        Libraries,
        Geometry
    }

    public static class AppConfiguration
    {
        /// <summary>The user's document folder of the host.</summary>
        public static string UserRobotStudioDirectory
        {
            get { return Path.Combine(System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal), "HostSdk"); }
        }

        public static string GetDocumentFolder(FolderType folderType, bool create)
        {
            string folder = Path.Combine(UserRobotStudioDirectory, folderType.ToString());
            if (create)
            {
                Directory.CreateDirectory(folder);
            }
            return folder;
        }
    }

    /// <summary>A shortcut shown in the side bar of the open-file dialog.</summary>
    public class FileDialogPlace
    {
        public FileDialogPlace(string path)
        {
            Path = path;
        }

        public FileDialogPlace(System.Environment.SpecialFolder folder) : this(System.Environment.GetFolderPath(folder))
        {
        }

        public string Path { get; private set; }
    }

    /// <summary>An open-file dialog; the plain WinForms dialog does the work, the places are kept.</summary>
    public class ExtendedOpenFileDialog
    {
        private readonly OpenFileDialog _dialog = new OpenFileDialog();

        public string DefaultExt { get { return _dialog.DefaultExt; } set { _dialog.DefaultExt = value; } }
        public bool MultiSelect { get { return _dialog.Multiselect; } set { _dialog.Multiselect = value; } }
        public string Title { get { return _dialog.Title; } set { _dialog.Title = value; } }
        public string Filter { get { return _dialog.Filter; } set { _dialog.Filter = value; } }
        public string InitialDirectory { get { return _dialog.InitialDirectory; } set { _dialog.InitialDirectory = value; } }
        public string FileName { get { return _dialog.FileName; } set { _dialog.FileName = value; } }
        public string[] FileNames { get { return _dialog.FileNames; } }
        public FileDialogPlace[] Places { get; set; } = new FileDialogPlace[0];

        public DialogResult ShowDialog()
        {
            return _dialog.ShowDialog();
        }

        public DialogResult ShowDialog(IWin32Window owner)
        {
            return _dialog.ShowDialog(owner);
        }
    }
}
