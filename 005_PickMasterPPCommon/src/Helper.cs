using System;
using System.IO;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;

namespace PickMasterPP.Common
{
    /// <summary>
    /// Shared helpers of the add-in: the host output log, the add-in's folders and config file,
    /// library loading and the host's main 3D view.
    /// </summary>
    public static class Helper
    {
        /// <summary>
        /// Category of the add-in's messages in the host output.
        /// </summary>
        public static string ApplicationName
        {
            get { return "PickMasterPP"; }
        }

        #region Log

        public static void OutputLog(string message, LogMessageSeverity severity)
        {
            Logger.AddMessage(new LogMessage(message, ApplicationName, severity));
        }

        public static void OutputLog(Exception ex)
        {
            OutputLog(ex.Message, LogMessageSeverity.Error);
        }

        /// <summary>
        /// Logs only in debug builds.
        /// </summary>
        public static void OutputLogDebug(string message, LogMessageSeverity severity)
        {
#if DEBUG
            OutputLog(message, severity);
#endif
        }

        /// <summary>
        /// Logs the whole exception, stack included, only in debug builds.
        /// </summary>
        public static void OutputLogDebug(Exception ex)
        {
#if DEBUG
            OutputLog(ex.ToString(), LogMessageSeverity.Error);
#endif
        }

        #endregion

        #region Folders and files

        /// <summary>
        /// Folder of the add-in's assemblies, ending with a separator. The code base is used, not
        /// the location, which may be a shadow copy.
        /// </summary>
        private static string AddinFolder
        {
            get { return AssemblyFolder(typeof(Helper)); }
        }

        private static string AssemblyFolder(Type type)
        {
            return Path.GetDirectoryName(new Uri(type.Assembly.CodeBase).LocalPath) + Path.DirectorySeparatorChar;
        }

        /// <summary>
        /// The add-in's component library, ending with a separator.
        /// </summary>
        public static string PPLibFolder
        {
            get { return AddinFolder + "Library" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The add-in's smart-component libraries, ending with a separator.
        /// </summary>
        public static string PPLibFolderSc
        {
            get { return PPLibFolder + "SmartComponents" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The host's standard smart-component libraries, beside the host's assemblies, ending
        /// with a separator.
        /// </summary>
        public static string RSLibPathSc
        {
            get { return AssemblyFolder(typeof(GraphicComponentLibrary)) + "SmartComponents" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The config file: &lt;configuration&gt;&lt;appSettings&gt;&lt;add key value/&gt; entries.
        /// </summary>
        public static string PMConfigFileFullPath
        {
            get { return AddinFolder + "Config" + Path.DirectorySeparatorChar + "PMConfig.xml"; }
        }

        /// <summary>
        /// Makes sure the folder of a file path, or a folder path itself, exists. A path that
        /// names no existing folder and has an extension is taken as a file path.
        /// </summary>
        public static bool CheckDirectoryExisting(string path, bool create)
        {
            try
            {
                string folder = (Directory.Exists(path) || !Path.HasExtension(path)) ? path : Path.GetDirectoryName(path);

                if (string.IsNullOrEmpty(folder) || Directory.Exists(folder))
                {
                    return true;
                }
                if (create)
                {
                    Directory.CreateDirectory(folder);
                    return true;
                }
            }
            catch (Exception ex)
            {
                OutputLog(ex);
            }
            return false;
        }

        public static GraphicComponent LoadLibraryFile(string path)
        {
            return LoadLibraryFile(path, false);
        }

        /// <summary>
        /// Loads a copy of a library's root component, optionally adding it to the active station.
        /// Returns null when the file is missing.
        /// </summary>
        public static GraphicComponent LoadLibraryFile(string path, bool addToStation)
        {
            GraphicComponent component = FileOperation.LoadLibraryFile(path);

            if (component != null && addToStation)
            {
                Station.ActiveStation.GraphicComponents.Add(component);
            }
            return component;
        }

        #endregion

        /// <summary>
        /// The host's main 3D view.
        /// </summary>
        public static GraphicControl GetMainGraphicControl()
        {
            return GraphicControl.GraphicControls[0];
        }
    }
}
