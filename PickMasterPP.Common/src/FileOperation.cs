/*
 * Lets the user pick files through open and save dialogs and turns picked library files into
 * graphic components. Open dialogs are set up by AddDirectoriesForSelectFilePath, which sets the
 * title, filter, start folder and shortcut places. After each OK, an open dialog stores the chosen
 * file's folder in the shared static DefaultImportDirectory, and later open dialogs start from it.
 * Save dialogs share sfd_FileOk to refuse an empty file name. Import methods pass a picked path to
 * Helper.LoadLibraryFile and log any exception, so a cancel and a failed load both give null.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

namespace PickMasterPP.Common{
    public class FileOperation
    {
        public enum FileDialogExportMode
        {
            Gripper = 0,
            Feeder
        }

        /// <summary>
        /// Chooses which extra shortcut place AddDirectoriesForSelectFilePath puts first: the
        /// libraries folder for ImportLibrary, the geometry folder for ImportGeometry, and none for
        /// ImportNormalFiles.
        /// </summary>
        public enum FileDialogImportMode
        {
            ImportLibrary = 0,
            ImportGeometry,
            ImportNormalFiles
        }

        /// <summary>
        /// Open dialogs in this class share this as their starting folder, and each OK overwrites
        /// it with the chosen file's folder. When it is empty or names a missing folder, dialogs
        /// start in the user directory from AppConfiguration.
        /// </summary>
        public static string DefaultImportDirectory = "";

        public static string DefaultExportDirectory = "";

        /// <summary>
        /// Shortcut that passes true for addToStn.
        /// </summary>
        public static GraphicComponent ImportLibraryModel()
        {
            return ImportLibraryModel(true);
        }

        /// <summary>
        /// Same flow as ImportLibraryModel(bool), but it also returns the picked path through
        /// selectedFilePath. That path is null on cancel, and it stays set even when loading then
        /// fails and the method returns null.
        /// </summary>
        public static GraphicComponent ImportGrphicComponentModel(bool addToStn, out string selectedFilePath)
        {
            selectedFilePath = SelectGraphicComponentModel();

            if (string.IsNullOrEmpty(selectedFilePath))
            {
                return null;
            }

            // Load errors are logged and swallowed rather than rethrown.
            try
            {
                return Helper.LoadLibraryFile(selectedFilePath, addToStn);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            return null;
        }

        public static GraphicComponent ImportLibraryModel(bool addToStn)
        {
            string arg = SelectGraphicComponentModel();

            if (string.IsNullOrEmpty(arg))
            {
                return null;
            }

            try
            {
                return Helper.LoadLibraryFile(arg, addToStn);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            return null;
        }



        /// <summary>
        /// Returns the chosen library path, or null on cancel.
        /// </summary>
        public static string SelectLibraryModel()
        {
            DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog openFileDialogEx = new DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog();

            openFileDialogEx.DefaultExt = "rslib";

            AddDirectoriesForSelectFilePath(openFileDialogEx, "Import Libraries",
                DefaultImportDirectory, "Library component files (*.rslib)|*.rslib", FileDialogImportMode.ImportLibrary);

            // Passing the main window as owner makes the dialog modal to it.
            if (openFileDialogEx.ShowDialog(DRAVEVIO.Robotics.RobotStudio.Environment.UIEnvironment.MainWindow) == DialogResult.OK)
            {
                DefaultImportDirectory = Path.GetDirectoryName(openFileDialogEx.FileName);
                return openFileDialogEx.FileName;
            }
            return null;
        }

        public static string SelectGraphicComponentModel()
        {
            DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog openFileDialogEx = new DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog();

            // Each description|pattern pair becomes one filter entry. The library entry comes
            // first, so it is the entry selected by default, and the last entry accepts any file.
            string filters = "Library files(*.rslib)|*.rslib";
            filters += "|ACIS files(*.sat)|*.sat";
            filters += "|IGES files(*.igs;*iges)|*.igs;*iges";
            filters += "|STEP files(*.stp;*step;*.p21)|*.stp;*step;*.p21";
            filters += "|VDAFS files(*.vda;*vdafs)|*.vda;*vdafs";
            filters += "|Catia V4 files(*.model;*.exp)|*.model;*.exp";
            filters += "|Catia V5 assembly (*.CATProduct)|*.CATProduct";
            filters += "|Pro/ENGINEER files(*.prt;*.asm)|*.prt;*.asm";
            filters += "|Inventor files(*.ipt)|*.ipt";
            filters += "|RsGfx files(*.rsgfx)|*.rsgfx";
            filters += "|VRML files(*.wrl;*.vrml;*.vrml1;*.vrml2)|*.wrl;*.vrml;*.vrml1;*.vrml2";
            filters += "|JT files(*.jt)|*.jt";
            filters += "|All files(*.*)|*.*";

            AddDirectoriesForSelectFilePath(openFileDialogEx, "Import Graphic Component",
                DefaultImportDirectory, filters, FileDialogImportMode.ImportLibrary);

            if (openFileDialogEx.ShowDialog(DRAVEVIO.Robotics.RobotStudio.Environment.UIEnvironment.MainWindow) == DialogResult.OK)
            {
                DefaultImportDirectory = Path.GetDirectoryName(openFileDialogEx.FileName);
                return openFileDialogEx.FileName;
            }
            return null;
        }

        /// <summary>
        /// Returns the chosen text-file path with defaultName prefilled, or null on cancel.
        /// </summary>
        public static string SelectSaveDialog(string defaultName)
        {
            SaveFileDialog saveFileDialog = new SaveFileDialog();

            saveFileDialog.FileName = defaultName;
            saveFileDialog.DefaultExt = "txt";
            saveFileDialog.Filter = "Text Files(*.txt)|*.txt";
            saveFileDialog.FilterIndex = 0;
            // The handler keeps the dialog open when the name is empty, so an OK result always
            // carries a non-empty FileName.
            saveFileDialog.FileOk += new CancelEventHandler(sfd_FileOk);

            if (saveFileDialog.ShowDialog(DRAVEVIO.Robotics.RobotStudio.Environment.UIEnvironment.MainWindow) == DialogResult.OK)
            {
                return saveFileDialog.FileName;
            }
            return null;
        }

        public static string SelectSaveDialogAsRAPID(string defaultName)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.DefaultExt = "prg";
            sfd.FileName = defaultName;
            sfd.Filter = "RAPID Files(*.prg)|*.prg";
            sfd.FilterIndex = 0;
            sfd.FileOk += new CancelEventHandler(sfd_FileOk);

            if (sfd.ShowDialog(DRAVEVIO.Robotics.RobotStudio.Environment.UIEnvironment.MainWindow) == DialogResult.OK)
            {
                return sfd.FileName;
            }
            return null;
        }

        public static string SelectSaveDialogAsXml(string defaultName, string initialLocation)
        {
            SaveFileDialog sfd = new SaveFileDialog();

            sfd.DefaultExt = "xml";
            sfd.FileName = defaultName;
            sfd.Filter = "XML Files(*.xml)|*.xml";
            sfd.FilterIndex = 0;

            sfd.FileOk += new CancelEventHandler(sfd_FileOk);

            // Adds Helper.PPLibFolder as a shortcut in the dialog's side bar.
            sfd.CustomPlaces.Add(Helper.PPLibFolder);


            // A null or empty location leaves the dialog's own default start folder.
            if (!String.IsNullOrEmpty(initialLocation))
            {
                sfd.InitialDirectory = initialLocation;
            }

            if (sfd.ShowDialog(DRAVEVIO.Robotics.RobotStudio.Environment.UIEnvironment.MainWindow) == DialogResult.OK)
            {
                return sfd.FileName;
            }
            return null;
        }

        /// <summary>
        /// Runs when the user confirms a save dialog. Setting e.Cancel to true keeps the dialog
        /// open, so an empty name shows a message and the user must choose again.
        /// </summary>
        static void sfd_FileOk(object sender, CancelEventArgs e)
        {
            if (String.IsNullOrEmpty((sender as SaveFileDialog).FileName))
            {
                MessageBox.Show("Please specify a file name!");
                e.Cancel = true;
            }
            else
            {
                e.Cancel = false;
            }
        }

        /// <summary>
        /// The single-file wrappers return the first picked path, or String.Empty on cancel, unlike
        /// the Select*Model methods, which return null.
        /// </summary>
        public static string SelectFileDialog(string title, string filter, FileDialogImportMode fdiMode, string initialLocation)
        {
            List<string> files = SelectFileDialog(title, filter, fdiMode, false, initialLocation);

            if (files.Count > 0)
            {
                return files[0];
            }
            return String.Empty;
        }

        /// <summary>
        /// Starts in the remembered DefaultImportDirectory instead of a caller-given folder.
        /// </summary>
        public static string SelectFileDialog(string title, string filter, FileDialogImportMode fdiMode)
        {

            List<string> files = SelectFileDialog(title, filter, fdiMode, false, DefaultImportDirectory);

            if (files.Count > 0)
            {
                return files[0];
            }
            return String.Empty;
        }

        /// <summary>
        /// Returns every picked path from FileNames, or an empty list on cancel.
        /// DefaultImportDirectory is updated from FileName, so a multi-selection records only that
        /// one path's folder.
        /// </summary>
        public static List<string> SelectFileDialog(string title, string filter, FileDialogImportMode fdiMode, bool multiSelect, string initialLocation)
        {
            DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog openFileDialogEx = new DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog();
            openFileDialogEx.MultiSelect = multiSelect;
            AddDirectoriesForSelectFilePath(openFileDialogEx, title, initialLocation, filter, fdiMode);
            if (openFileDialogEx.ShowDialog() == DialogResult.OK)
            {
                DefaultImportDirectory = Path.GetDirectoryName(openFileDialogEx.FileName);
                return new List<string>(openFileDialogEx.FileNames);
            }
            return new List<string>();
        }

        /// <param name="title">set the dialog title</param>
        /// <param name="filter">set the filter</param>
        public static void AddDirectoriesForSelectFilePath(DRAVEVIOInternal.GUISupport.ExtendedOpenFileDialog ofd, string title, string lastUsedImportDir, string filter,
            FileDialogImportMode fdiMode)
        {
            ofd.Title = title;

            ofd.Filter = filter;

            List<DRAVEVIOInternal.GUISupport.FileDialogPlace> fdpList = new List<DRAVEVIOInternal.GUISupport.FileDialogPlace>();

            // A remembered folder is used only if it still exists on disk.
            if (!string.IsNullOrEmpty(lastUsedImportDir) && Directory.Exists(lastUsedImportDir))
            {
                ofd.InitialDirectory = lastUsedImportDir;
            }
            else
            {
                ofd.InitialDirectory = DRAVEVIOInternal.GUISupport.AppConfiguration.UserRobotStudioDirectory;
            }

            // ImportNormalFiles adds no mode-specific place, so its list starts with
            // Helper.PPLibFolder.
            if (fdiMode == FileDialogImportMode.ImportLibrary)
            {
                fdpList.Add(new DRAVEVIOInternal.GUISupport.FileDialogPlace(DRAVEVIOInternal.GUISupport.AppConfiguration.GetDocumentFolder(DRAVEVIOInternal.GUISupport.FolderType.Libraries, true)));
            }
            else if (fdiMode == FileDialogImportMode.ImportGeometry)
            {
                fdpList.Add(new DRAVEVIOInternal.GUISupport.FileDialogPlace(DRAVEVIOInternal.GUISupport.AppConfiguration.GetDocumentFolder(DRAVEVIOInternal.GUISupport.FolderType.Geometry, true)));
            }

            // The remaining four places are added in every mode, in this order, after any
            // mode-specific folder.
            fdpList.Add(new DRAVEVIOInternal.GUISupport.FileDialogPlace(Helper.PPLibFolder));
            fdpList.Add(new DRAVEVIOInternal.GUISupport.FileDialogPlace(DRAVEVIOInternal.GUISupport.AppConfiguration.UserRobotStudioDirectory));
            fdpList.Add(new DRAVEVIOInternal.GUISupport.FileDialogPlace(System.Environment.SpecialFolder.Personal));
            fdpList.Add(new DRAVEVIOInternal.GUISupport.FileDialogPlace(System.Environment.SpecialFolder.Desktop));
            // Assigning the array replaces any places set earlier on this dialog.
            ofd.Places = fdpList.ToArray();
        }

        /// <summary>
        /// Loads a library directly from a path, without a dialog. A missing file is logged as an
        /// error and gives null.
        /// </summary>
        public static GraphicComponent LoadLibraryFile(string path)
        {
            FileInfo file = null;

            if (!FileExist(path, out file))
            {
                Helper.OutputLog("Cannot find library file " + path, LogMessageSeverity.Error);
                return null;
            }

            GraphicComponent gfxDevice = null;
            // The library's root component is copied with CopyInstance and the copy is returned.
            // If Load returns null, the result is null.
            GraphicComponentLibrary gfxLibrary = GraphicComponentLibrary.Load(path, true);

            if (gfxLibrary != null)
            {
                gfxDevice = gfxLibrary.RootComponent.CopyInstance();
            }
            return gfxDevice;
        }

        /// <summary>
        /// Wrapper that discards the found FileInfo.
        /// </summary>
        public static bool FileExist(string filePath)
        {
            FileInfo foundFile;
            return FileExist(filePath, out foundFile);
        }

        /// <summary>
        /// Confirms a file by listing its parent folder and comparing each name with ==, which is
        /// ordinal and case-sensitive. For example, a path ending in a.rslib does not match a file
        /// stored as A.rslib. A bare file name has no folder part, so its directory is empty and
        /// the method returns false. On success, destFile is the matching FileInfo; otherwise it is
        /// null.
        /// </summary>
        public static bool FileExist(string filePath, out FileInfo destFile)
        {
            if (!string.IsNullOrEmpty(filePath))
            {
                string sourcePath = Path.GetDirectoryName(filePath);
                string sourceFile = Path.GetFileName(filePath);

                if (!string.IsNullOrEmpty(sourcePath) && Directory.Exists(sourcePath))
                {
                    DirectoryInfo sourceDir = new DirectoryInfo(sourcePath);
                    FileInfo[] Files = sourceDir.GetFiles();

                    foreach (FileInfo file in Files)
                    {
                        if (file.Name == sourceFile)
                        {
                            destFile = file;
                            return true;
                        }
                    }
                }
            }
            destFile = null;
            return false;
        }
    }

}
