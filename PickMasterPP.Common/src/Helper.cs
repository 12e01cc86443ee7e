using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DRAVEVIO.Robotics.Controllers.RapidDomain;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Environment;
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

        public static void OutputLog(string message)
        {
            OutputLog(message, LogMessageSeverity.Information);
        }

        public static void OutputLogDebug(string message)
        {
            OutputLogDebug(message, LogMessageSeverity.Information);
        }

        /// <summary>
        /// Writes a line to the trace listeners.
        /// </summary>
        public static void TRACE(string message)
        {
            System.Diagnostics.Trace.WriteLine(message);
        }

        /// <summary>
        /// Keeps a copy of the project content stored in the station, in debug builds only.
        /// </summary>
        public static void DebugWriteAttributes(string xml, string fileName)
        {
#if DEBUG
            try
            {
                string folder = AddinFolder + "Debug" + Path.DirectorySeparatorChar;
                Directory.CreateDirectory(folder);
                File.WriteAllText(folder + fileName, xml ?? string.Empty);
            }
            catch (Exception ex)
            {
                OutputLogDebug(ex);
            }
#endif
        }

        public static DialogResult ShowPPPMessageBox(string text, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            return MessageBox.Show(UIEnvironment.MainWindow, text, ApplicationName, buttons, icon);
        }

        /// <summary>
        /// Shows that a long operation runs; StopProgressBar ends it.
        /// </summary>
        public static void StartProgressBar()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void StopProgressBar()
        {
            Cursor.Current = Cursors.Default;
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

        private static string Folder(string parent, string name)
        {
            string folder = parent + name + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(folder);
            return folder;
        }

        /// <summary>
        /// Where the line and project files for the picking runtime are written, ending with a
        /// separator.
        /// </summary>
        public static string PPPMFolder
        {
            get { return Folder(AddinFolder, "Simulation"); }
        }

        /// <summary>
        /// The add-in's item templates and item components, ending with a separator.
        /// </summary>
        public static string PPLibFolderItem
        {
            get { return PPLibFolder + "Items" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The add-in's layout templates, ending with a separator.
        /// </summary>
        public static string PPLibFolderLayout
        {
            get { return PPLibFolder + "Layouts" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The user's own item templates, ending with a separator.
        /// </summary>
        public static string UserLibFolderItem
        {
            get { return Folder(UserLibFolder, "Items"); }
        }

        /// <summary>
        /// The user's own layout templates, ending with a separator.
        /// </summary>
        public static string UserLibFolderLayout
        {
            get { return Folder(UserLibFolder, "Layouts"); }
        }

        private static string UserLibFolder
        {
            get { return Folder(DRAVEVIOInternal.GUISupport.AppConfiguration.GetDocumentFolder(DRAVEVIOInternal.GUISupport.FolderType.Libraries, true) + Path.DirectorySeparatorChar, ApplicationName); }
        }

        /// <summary>
        /// The robot program templates, ending with a separator.
        /// </summary>
        public static string PPRapidFolder
        {
            get { return AddinFolder + "Rapid" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The logo image put on items that show a logo.
        /// </summary>
        public static string PPDravevioLogoPic
        {
            get { return PPLibFolder + "Logo.png"; }
        }

        private static Version _assemblyVersion;

        /// <summary>
        /// The add-in's version, as the add-in sets it at start; this assembly's until then.
        /// </summary>
        public static Version AssemblyVersion
        {
            get { return _assemblyVersion ?? typeof(Helper).Assembly.GetName().Version; }
            set { _assemblyVersion = value; }
        }

        /// <summary>
        /// Whether a simulation start writes the line and project files (config key
        /// GenerateLineFileAtSimStart).
        /// </summary>
        public static bool GenerateLineFileAtSimStart
        {
            get
            {
                bool generate;
                return bool.TryParse(XmlHelper.GetConfigValue("GenerateLineFileAtSimStart"), out generate) && generate;
            }
        }

        public static bool FileExist(string path)
        {
            return FileOperation.FileExist(path);
        }

        /// <summary>
        /// The library files (xml) of a folder; none when the folder does not exist.
        /// </summary>
        public static List<string> GetLibFiles(string folder)
        {
            if (!Directory.Exists(folder))
            {
                return new List<string>();
            }
            return Directory.GetFiles(folder, "*.xml").OrderBy(f => f, StringComparer.Ordinal).ToList();
        }

        /// <summary>
        /// The path of a library file in the folder, made as an empty library when it does not
        /// exist yet.
        /// </summary>
        public static string CheckBlankLibFile(string folder, string fileName)
        {
            CheckDirectoryExisting(folder, true);
            string path = Path.Combine(folder, fileName);
            if (!File.Exists(path))
            {
                File.WriteAllText(path, "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<Library />\n");
            }
            return path;
        }

        /// <summary>
        /// Loads a copy of a library's root component into the active station.
        /// </summary>
        public static GraphicComponent LoadLibraryFile(string path)
        {
            return LoadLibraryFile(path, true);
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

        #region Station

        public static Station GetStation()
        {
            return Station.ActiveStation;
        }

        private static IEnumerable<GraphicComponent> AllComponents(IHasGraphicComponents owner)
        {
            foreach (GraphicComponent gc in owner.GraphicComponents)
            {
                yield return gc;
                IHasGraphicComponents children = gc as IHasGraphicComponents;
                if (children != null)
                {
                    foreach (GraphicComponent child in AllComponents(children))
                    {
                        yield return child;
                    }
                }
            }
        }

        /// <summary>
        /// The component of the active station with that unique id, at any depth, or null.
        /// </summary>
        public static GraphicComponent GetGCFromStationByUniqueID(string uniqueId)
        {
            Station station = GetStation();
            if (station == null || string.IsNullOrEmpty(uniqueId))
            {
                return null;
            }
            return AllComponents(station).FirstOrDefault(gc => gc.UniqueId == uniqueId);
        }

        public static SmartComponent GetSCFromStationByUniqueID(string uniqueId)
        {
            return GetGCFromStationByUniqueID(uniqueId) as SmartComponent;
        }

        public static Mechanism GetMechanismByUniqueId(string uniqueId)
        {
            return GetGCFromStationByUniqueID(uniqueId) as Mechanism;
        }

        public static Light GetLightFromStationByUniqueID(string uniqueId)
        {
            Station station = GetStation();
            return station == null ? null : station.Lights.FirstOrDefault(l => l.UniqueId == uniqueId);
        }

        public static RsIrc5Controller GetIrc5ControllerByUniqueId(string uniqueId)
        {
            Station station = GetStation();
            return station == null ? null : station.Irc5Controllers.FirstOrDefault(c => c.UniqueId == uniqueId);
        }

        /// <summary>
        /// The direct child of the line component with that unique id, or null.
        /// </summary>
        public static GraphicComponent GetGCFromLineChildrenByUniqueID(string lineUniqueId, string childUniqueId)
        {
            SmartComponent line = GetSCFromStationByUniqueID(lineUniqueId);
            return line == null ? null : line.GraphicComponents.FirstOrDefault(gc => gc.UniqueId == childUniqueId);
        }

        public static bool IsGCExistInStn(GraphicComponent gc)
        {
            return gc != null && GetGCFromStationByUniqueID(gc.UniqueId) == gc;
        }

        public static bool GCExistsInStation(GraphicComponent gc)
        {
            return IsGCExistInStn(gc);
        }

        public static void AddGCIntoStn(GraphicComponent gc)
        {
            GetStation().GraphicComponents.Add(gc);
        }

        public static void AddGcIntoParent(GraphicComponent gc, GraphicComponent gcParent)
        {
            ((IHasGraphicComponents)gcParent).GraphicComponents.Add(gc);
        }

        /// <summary>
        /// Takes the component out of whatever holds it.
        /// </summary>
        public static void RemoveGCFromStn(GraphicComponent gc)
        {
            IHasGraphicComponents owner = gc == null ? null : gc.Parent as IHasGraphicComponents;
            if (owner != null)
            {
                owner.GraphicComponents.Remove(gc);
            }
        }

        /// <summary>
        /// Loads a library's component into the line component (into the station when the line
        /// is not there).
        /// </summary>
        public static GraphicComponent ImportGCAsLineChild(string libraryPath, string lineUniqueId)
        {
            GraphicComponent gc = LoadLibraryFile(libraryPath);
            if (gc != null)
            {
                SmartComponent line = GetSCFromStationByUniqueID(lineUniqueId);
                if (line != null)
                {
                    line.GraphicComponents.Add(gc);
                }
                else
                {
                    AddGCIntoStn(gc);
                }
            }
            return gc;
        }

        public static SmartComponent ImportSCAsChild(string libraryPath, SmartComponent parent)
        {
            SmartComponent sc = LoadLibraryFile(libraryPath) as SmartComponent;
            if (sc != null && parent != null)
            {
                parent.GraphicComponents.Add(sc);
            }
            return sc;
        }

        /// <summary>
        /// Removes the simulation components that a job start put into the line.
        /// </summary>
        public static void ClearLineSmartComponents(SmartComponent line)
        {
            if (line == null)
            {
                return;
            }
            foreach (SmartComponent sc in line.GraphicComponents.OfType<SmartComponent>().ToArray())
            {
                if (PMPPModelingHelper.GetTypeName(sc).StartsWith("PM", StringComparison.Ordinal))
                {
                    PMPPModelingHelper.RemoveConnections(line, sc, true);
                    PMPPModelingHelper.RemoveConnections(line, sc, false);
                    line.GraphicComponents.Remove(sc);
                }
            }
        }

        /// <summary>
        /// Moves a component out of sight, below the floor, instead of deleting it.
        /// </summary>
        public static void SetGCBelowGround(GraphicComponent gc)
        {
            Matrix4 m = gc.Transform.GlobalMatrix;
            m.Translation = new Vector3(m.Translation.x, m.Translation.y, BelowGroundZ);
            gc.Transform.GlobalMatrix = m;
        }

        private const double BelowGroundZ = -100;

        public static Attachment GetAttachmentAsChild(GraphicComponent gc)
        {
            Station station = GetStation();
            return station == null ? null : station.Attachments.FirstOrDefault(a => a.AttachmentChild == gc);
        }

        private static ProjectObject ToolMount(RsTask task)
        {
            Flange flange = task.Mechanism.GetFlanges().FirstOrDefault();
            return flange != null ? flange.Link : task.Mechanism;
        }

        /// <summary>
        /// Mounts the tool on the robot's flange; a template system's task has no robot to mount on.
        /// </summary>
        public static void AttachTool(RsTask task, GraphicComponent tool)
        {
            if (task == null)
                return;
            DetachTool(task, tool);
            GetStation().Attachments.Add(new Attachment { AttachmentChild = tool, AttachmentParent = ToolMount(task) });
        }

        public static void DetachTool(RsTask task, GraphicComponent tool)
        {
            GetStation().Attachments.RemoveAll(a => a.AttachmentChild == tool);
        }

        /// <summary>
        /// Puts the task's robot at its home position.
        /// </summary>
        public static void JumpHome(RsTask task)
        {
            if (task != null && task.Mechanism != null)
            {
                task.Mechanism.SetJointValues(task.Mechanism.HomePosition, false);
            }
        }

        #endregion

        #region Selection and simulation

        public static SelectionModes PickSelectionMode
        {
            get { return GraphicControl.SelectionMode; }
            set { GraphicControl.SelectionMode = value; }
        }

        private static bool _simulationStarting;

        /// <summary>
        /// Set while a job's simulation is being started.
        /// </summary>
        public static void SetSimulationStarting(bool starting)
        {
            _simulationStarting = starting;
        }

        public static bool IsSimulationStarting()
        {
            return _simulationStarting;
        }

        public static bool IsRobotStudioSimulationRunning()
        {
            return Simulator.State == SimulationState.Started || Simulator.State == SimulationState.Paused;
        }

        #endregion

        #region Geometry and units

        /// <summary>
        /// A box placed at the matrix (its corner at the origin), as a solid body and/or its
        /// twelve edges.
        /// </summary>
        public static List<Body> CreateBoxWithEdge(Matrix4 matrix, Vector3 size, bool body, bool edge, Color color)
        {
            List<Body> bodies = new List<Body>();
            if (body)
            {
                Body box = Body.CreateSolidBox(matrix, size);
                box.Color = color;
                bodies.Add(box);
            }
            if (edge)
            {
                Vector3[] c = new Vector3[8];
                for (int i = 0; i < 8; i++)
                {
                    c[i] = matrix.MultiplyPoint(new Vector3((i & 1) * size.x, ((i >> 1) & 1) * size.y, ((i >> 2) & 1) * size.z));
                }
                int[,] edges = { { 0, 1 }, { 1, 3 }, { 3, 2 }, { 2, 0 }, { 4, 5 }, { 5, 7 }, { 7, 6 }, { 6, 4 }, { 0, 4 }, { 1, 5 }, { 2, 6 }, { 3, 7 } };
                for (int i = 0; i < 12; i++)
                {
                    Body line = Body.CreatePolyLine(new Vector3[] { c[edges[i, 0]], c[edges[i, 1]] });
                    line.Color = Color.Black;
                    bodies.Add(line);
                }
            }
            return bodies;
        }

        /// <summary>
        /// A flat triangle through three points.
        /// </summary>
        public static Body GenerateTriangleFace(Vector3 p1, Vector3 p2, Vector3 p3)
        {
            return Body.CreateSurfaceTriangle(p1, p2, p3);
        }

        /// <summary>
        /// The axis-aligned box that holds the box after the move.
        /// </summary>
        public static BoundingBox MoveBoundingBox(BoundingBox box, Matrix4 matrix)
        {
            BoundingBox moved = new BoundingBox(matrix.MultiplyPoint(box.min), matrix.MultiplyPoint(box.min));
            for (int i = 1; i < 8; i++)
            {
                Vector3 corner = new Vector3((i & 1) == 0 ? box.min.x : box.max.x, (i & 2) == 0 ? box.min.y : box.max.y, (i & 4) == 0 ? box.min.z : box.max.z);
                Vector3 p = matrix.MultiplyPoint(corner);
                moved += new BoundingBox(p, p);
            }
            return moved;
        }

        /// <summary>
        /// The frame of a controller pose (millimetres) in station units (metres).
        /// </summary>
        public static Matrix4 GetFrameFromPose(Pose pose)
        {
            Matrix4 m = Matrix4.Identity;
            m.Quaternion = new Quaternion(pose.Rot.Q1, pose.Rot.Q2, pose.Rot.Q3, pose.Rot.Q4);
            m.Translation = new Vector3(pose.Trans.X / 1000.0, pose.Trans.Y / 1000.0, pose.Trans.Z / 1000.0);
            return m;
        }

        /// <summary>
        /// Millimetres to metres.
        /// </summary>
        public static double ConvertLengthToSI(double length)
        {
            return length / 1000.0;
        }

        public static Vector3 ConvertLengthToSI(Vector3 v)
        {
            return new Vector3(ConvertLengthToSI(v.x), ConvertLengthToSI(v.y), ConvertLengthToSI(v.z));
        }

        public static Matrix4 ConvertLengthToSI(Matrix4 m)
        {
            m.Translation = ConvertLengthToSI(m.Translation);
            return m;
        }

        /// <summary>
        /// Metres to millimetres.
        /// </summary>
        public static double ConvertLengthFromSI(double length)
        {
            return length * 1000.0;
        }

        public static Vector3 ConvertLengthFromSI(Vector3 v)
        {
            return new Vector3(ConvertLengthFromSI(v.x), ConvertLengthFromSI(v.y), ConvertLengthFromSI(v.z));
        }

        /// <summary>
        /// Degrees to radians.
        /// </summary>
        public static double ConvertAngleToSI(double angle)
        {
            return angle * System.Math.PI / 180.0;
        }

        /// <summary>
        /// Radians to degrees.
        /// </summary>
        public static double ConvertAngleFromSI(double angle)
        {
            return angle * 180.0 / System.Math.PI;
        }

        public static double ConvertFromRadToAngle(double rad)
        {
            return ConvertAngleFromSI(rad);
        }

        /// <summary>
        /// The same angle in (-pi, pi].
        /// </summary>
        public static double NormalizeRad(double rad)
        {
            double r = System.Math.IEEERemainder(rad, 2 * System.Math.PI);
            return r <= -System.Math.PI ? r + 2 * System.Math.PI : r;
        }

        public static bool EqualValues(double a, double b)
        {
            return System.Math.Abs(a - b) < 1e-6;
        }

        #endregion

        #region Add-in and its UI

        /// <summary>
        /// The add-in's full name: the About box caption and the start of its document windows' ids.
        /// </summary>
        public static string ApplicationFullName
        {
            get { return ApplicationName + " Add-In"; }
        }

        public static string AssemblyDescription { get; set; }

        /// <summary>
        /// The licence feature the add-in needs.
        /// </summary>
        public static string LicenseFeature
        {
            get { return ApplicationName; }
        }

        /// <summary>
        /// Whether the virtual picking runtime is started and ended with the add-in (config key
        /// AutoStartPM).
        /// </summary>
        public static bool AutoStartVPM
        {
            get
            {
                bool autoStart;
                return bool.TryParse(XmlHelper.GetConfigValue("AutoStartPM"), out autoStart) && autoStart;
            }
        }

        /// <summary>
        /// The frame the host's freehand tools move and rotate objects in.
        /// </summary>
        public static FreehandReference FreeHandReference
        {
            get { return GraphicControl.FreehandReference; }
            set { GraphicControl.FreehandReference = value; }
        }

        /// <summary>
        /// The library folders of the line's grippers, conveyors, cameras and IO sensors, ending
        /// with a separator.
        /// </summary>
        public static string PPLibFolderGripper
        {
            get { return PPLibFolder + "Grippers" + Path.DirectorySeparatorChar; }
        }

        public static string PPLibFolderFeeder
        {
            get { return PPLibFolder + "Feeders" + Path.DirectorySeparatorChar; }
        }

        public static string PPLibFolderCamera
        {
            get { return PPLibFolder + "Cameras" + Path.DirectorySeparatorChar; }
        }

        public static string PPLibFolderIOSensor
        {
            get { return PPLibFolder + "IOSensors" + Path.DirectorySeparatorChar; }
        }

        /// <summary>
        /// The help pages and the user manual, in the Help folder beside the add-in's assemblies,
        /// ending with a separator.
        /// </summary>
        public static string PPHelpFolder
        {
            get { return AddinFolder + "Help" + Path.DirectorySeparatorChar; }
        }

        public static string PPManualPdf
        {
            get { return PPHelpFolder + ApplicationName + ".pdf"; }
        }

        /// <summary>
        /// The user's own item and layout template files.
        /// </summary>
        public static IEnumerable<string> UserLibFilesItem
        {
            get { return Directory.GetFiles(UserLibFolderItem, "*.xml"); }
        }

        public static IEnumerable<string> UserLibFilesLayout
        {
            get { return Directory.GetFiles(UserLibFolderLayout, "*.xml"); }
        }

        /// <summary>
        /// An installed version of the virtual picking runtime, as the system's list of installed
        /// programs gives it.
        /// </summary>
        public class VPMRegInfo
        {
            public string InstallLocation { get; set; }

            public string DisplayVersion { get; set; }
        }

        /// <summary>
        /// The installed versions of the virtual picking runtime: the entries of the system's list
        /// of installed programs whose name starts with "PickMaster" and that give a location.
        /// </summary>
        public static List<VPMRegInfo> GetVirtualPMInstallations()
        {
            List<VPMRegInfo> installations = new List<VPMRegInfo>();
            try
            {
                using (Microsoft.Win32.RegistryKey uninstall = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall"))
                {
                    if (uninstall == null)
                    {
                        return installations;
                    }
                    foreach (string name in uninstall.GetSubKeyNames())
                    {
                        using (Microsoft.Win32.RegistryKey program = uninstall.OpenSubKey(name))
                        {
                            string displayName = program == null ? null : program.GetValue("DisplayName") as string;
                            string location = program == null ? null : program.GetValue("InstallLocation") as string;
                            if (displayName != null && displayName.StartsWith("PickMaster", StringComparison.Ordinal) && !string.IsNullOrEmpty(location))
                            {
                                installations.Add(new VPMRegInfo { InstallLocation = location, DisplayVersion = program.GetValue("DisplayVersion") as string });
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                OutputLogDebug(ex);
            }
            return installations;
        }

        public static DialogResult ShowPPPMessageBox(string text)
        {
            return ShowPPPMessageBox(text, MessageBoxButtons.OK);
        }

        public static DialogResult ShowPPPMessageBox(string text, MessageBoxButtons buttons)
        {
            return ShowPPPMessageBox(text, buttons, MessageBoxIcon.None);
        }

        /// <summary>
        /// Asks whether the named object is to be deleted.
        /// </summary>
        public static bool ConfirmDeletion(string name)
        {
            return ShowPPPMessageBox(string.Format("Do you want to delete {0}?", name), MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        /// <summary>
        /// Asks whether changes are to be saved before closing: Yes, No or Cancel.
        /// </summary>
        public static DialogResult ConfirmClose(string message)
        {
            return ShowPPPMessageBox(message, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question);
        }

        public static void ShowSpecifiedHelpPage(IWin32Window owner, string page)
        {
            ShowSpecifiedHelpPage(page);
        }

        public static void SetWaitCursor()
        {
            Cursor.Current = Cursors.WaitCursor;
        }

        public static void SetDefaultCursor()
        {
            Cursor.Current = Cursors.Default;
        }

        /// <summary>
        /// Milliseconds since the system started, for timing.
        /// </summary>
        public static int CurrentMillisecond()
        {
            return System.Environment.TickCount;
        }

        /// <summary>
        /// Marks the station as changed, so the host offers to save it.
        /// </summary>
        public static void SetStationIsDirty()
        {
            Station station = GetStation();
            if (station != null)
            {
                station.IsDirty = true;
            }
        }

        #endregion

        #region Host commands and simulation state

        public static CommandBarButton GetCmdBarEditCopy()
        {
            return CommandBarButton.FromID("EditCopy");
        }

        public static CommandBarButton GetCmdBarEditCut()
        {
            return CommandBarButton.FromID("EditCut");
        }

        public static CommandBarButton GetCmdBarEditPaste()
        {
            return CommandBarButton.FromID("EditPaste");
        }

        public static CommandBarButton GetCmdBarEditDelete()
        {
            return CommandBarButton.FromID("EditDelete");
        }

        public static CommandBarButton GetCmdBarEditRename()
        {
            return CommandBarButton.FromID("EditRename");
        }

        public static CommandBarButton GetCmdBarViewExamine()
        {
            return CommandBarButton.FromID("ViewExamine");
        }

        public static CommandBarButton GetCmdBarJumpHome()
        {
            return CommandBarButton.FromID("JumpHome");
        }

        public static CommandBarButton GetCmdBarSetPosition()
        {
            return CommandBarButton.FromID("SetPosition");
        }

        public static CommandBarButton GetCmdBarSimulatePlay()
        {
            return CommandBarButton.FromID("SimulationPlay");
        }

        public static CommandBarButton GetCmdBarSimulatePause()
        {
            return CommandBarButton.FromID("SimulationPause");
        }

        public static bool IsRobotStudioSimulationPaused()
        {
            return Simulator.State == SimulationState.Paused;
        }

        public static bool IsRobotStudioSimulationStopped()
        {
            return !IsRobotStudioSimulationRunning();
        }

        #endregion

        #region Station selection and views

        public static void ClearSelectionInStation()
        {
            Selection.SelectedObjects.Clear();
        }

        public static void AddSelectionInStation(ProjectObject obj)
        {
            Selection.SelectedObjects.Add(obj);
        }

        /// <summary>
        /// Makes the object the only one selected.
        /// </summary>
        public static void SetSelectionInStation(ProjectObject obj)
        {
            ClearSelectionInStation();
            AddSelectionInStation(obj);
        }

        /// <summary>
        /// The attachments whose parent is the object: what is mounted on it.
        /// </summary>
        public static List<Attachment> GetAttachmentsAsParent(IAttachableParent parent)
        {
            Station station = GetStation();
            return station == null ? new List<Attachment>() : station.Attachments.Where(a => a.AttachmentParent == parent).ToList();
        }

        /// <summary>
        /// Shows only the component in a preview view; null shows nothing of it any more.
        /// </summary>
        public static void ShowInGraphicControl(GraphicControl graphicControl, GraphicComponent component)
        {
            if (graphicControl != null)
            {
                graphicControl.RootObject = component;
            }
        }

        /// <summary>
        /// Frames an object in a view by its centre and size (metres). For a cylinder the size
        /// holds the radius in x and the height in z.
        /// </summary>
        public static void ExamineObjectBySize(GraphicControl graphicControl, Vector3 center, Vector3 size, bool cylinder)
        {
            Vector3 half = cylinder ? new Vector3(size.x, size.x, size.z / 2) : size / 2;
            ExamineObjectBySize(graphicControl, new BoundingBox(center - half, center + half));
        }

        public static void ExamineObjectBySize(GraphicControl graphicControl, Vector3 center, Vector3 size)
        {
            ExamineObjectBySize(graphicControl, center, size, false);
        }

        public static void ExamineObjectBySize(GraphicControl graphicControl, BoundingBox box)
        {
            if (graphicControl != null)
            {
                graphicControl.ZoomToBox(box);
            }
        }

        /// <summary>
        /// Centres the main view on a location, framing a cube of the given half size around it.
        /// </summary>
        public static void SetViewCenterToLocation(Matrix4 location, double size)
        {
            Vector3 half = new Vector3(size, size, size);
            ExamineObjectBySize(GetMainGraphicControl(), new BoundingBox(location.Translation - half, location.Translation + half));
        }

        #endregion

        #region Numeric input arrays

        /// <summary>
        /// The boxes of a numeric array, by axis.
        /// </summary>
        public enum Axis
        {
            X,
            Y,
            Z
        }

        /// <summary>
        /// Shows lengths in a numeric array in millimetres; fromSI says the values are in metres.
        /// </summary>
        public static void SetNumericArrayLength(NumericTextBoxArray array, Vector3 value, bool fromSI)
        {
            double[] values = { value.x, value.y, value.z };
            for (int i = 0; i < array.NumTextBoxes && i < values.Length; i++)
            {
                array[i].Value = fromSI ? ConvertLengthFromSI(values[i]) : values[i];
            }
        }

        public static void SetNumericArrayLength(NumericTextBoxArray array, Vector2 value, bool fromSI)
        {
            SetNumericArrayLength(array, new Vector3(value.u, value.v, 0), fromSI);
        }

        /// <summary>
        /// Shows a cylinder's radius (size x) and height (size z) in a two-box array.
        /// </summary>
        public static void SetNumericArrayLengthCylinder(NumericTextBoxArray array, Vector3 size, bool fromSI)
        {
            SetNumericArrayLength(array, new Vector3(size.x, size.z, 0), fromSI);
        }

        /// <summary>
        /// Reads the lengths of a numeric array; toSI gives them in metres.
        /// </summary>
        public static Vector3 ReadNumericArrayLength(NumericTextBoxArray array, bool toSI)
        {
            double[] values = new double[3];
            for (int i = 0; i < array.NumTextBoxes && i < values.Length; i++)
            {
                values[i] = toSI ? ConvertLengthToSI(array[i].Value) : array[i].Value;
            }
            return new Vector3(values[0], values[1], values[2]);
        }

        public static Vector3 ReadNumericArrayLengthCylinder(NumericTextBoxArray array, bool toSI)
        {
            Vector3 read = ReadNumericArrayLength(array, toSI);
            return new Vector3(read.x, 0, read.y);
        }

        public static Vector2 ReadNumericArrayLengthVec2(NumericTextBoxArray array, bool toSI)
        {
            Vector3 read = ReadNumericArrayLength(array, toSI);
            return new Vector2(read.x, read.y);
        }

        public static Vector2 ReadNumericArrayLengthVec2(NumericTextBoxArray array)
        {
            return ReadNumericArrayLengthVec2(array, true);
        }

        /// <summary>
        /// Raises the boxes of a numeric array that are below the minimum to it; minInSI says the
        /// minimum is in metres. Returns false when a box was below.
        /// </summary>
        public static bool ValidateNumericArrayMinValue(NumericTextBoxArray array, double minValue, bool minInSI, bool raiseToMin)
        {
            double min = minInSI ? ConvertLengthFromSI(minValue) : minValue;
            bool valid = true;
            for (int i = 0; i < array.NumTextBoxes; i++)
            {
                if (array[i].Value < min)
                {
                    valid = false;
                    if (raiseToMin)
                    {
                        array[i].Value = min;
                    }
                }
            }
            return valid;
        }

        #endregion

        #region Operator panel and job editor

        /// <summary>
        /// Opens a page of the add-in's help, from the Help folder beside its assemblies, in the
        /// viewer the system has for it. A page that is not there opens nothing.
        /// </summary>
        public static void ShowSpecifiedHelpPage(string page)
        {
            string path = PPHelpFolder + page;
            if (File.Exists(path))
            {
                System.Diagnostics.Process.Start(path);
            }
        }

        /// <summary>
        /// Asks for a file and writes the table there as comma-separated values: the column names,
        /// then one line per row.
        /// </summary>
        public static void DataTableToCsvFile(System.Data.DataTable table)
        {
            SaveFileDialog dlg = new SaveFileDialog { Filter = "CSV files (*.csv)|*.csv", DefaultExt = "csv" };
            if (dlg.ShowDialog() != DialogResult.OK)
            {
                return;
            }
            Func<object, string> field = v => "\"" + Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture).Replace("\"", "\"\"") + "\"";
            List<string> lines = new List<string>();
            lines.Add(string.Join(",", table.Columns.Cast<System.Data.DataColumn>().Select(c => field(c.ColumnName))));
            foreach (System.Data.DataRow row in table.Rows)
            {
                lines.Add(string.Join(",", row.ItemArray.Select(field)));
            }
            File.WriteAllLines(dlg.FileName, lines);
        }

        /// <summary>
        /// A whole number from a runtime reply; an empty or missing value counts as 0.
        /// </summary>
        public static int IntParse(string value)
        {
            int result;
            int.TryParse(value, System.Globalization.NumberStyles.Integer, System.Globalization.CultureInfo.InvariantCulture, out result);
            return result;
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
