/*
 * Picks one of three paths from the command line: a lone "Install" argument opens registry access
 * and runs this assembly's installers, a lone "Uninstall" argument runs them in reverse and
 * deletes leftover install files, and anything else shows the licensing dialog. Each install and
 * uninstall step sits in its own try block, so a failed step is logged and the next one still
 * runs. LogError serves both paths and also sets the process exit code to -1, so a run that logged
 * a failure reports failure even though Main returns normally.
 */
using System;
using System.Security.Principal;
using System.Windows.Forms;
using DRAVEVIO.PickMaster.LicenseManagementServices;

namespace LicenseManagementApp
{
    class Program
    {
        /// <summary>
        /// The main entry point for the application.
        /// </summary>        
        [STAThread]
        static void Main(string[] args)
        {
            // Matching is exact and case-sensitive, so "install" or any extra argument falls
            // through to the dialog.
            if (args.Length == 1 && args[0] == "Install")
            {
                ConfigureSLP();
            }
            else if (args.Length == 1 && args[0] == "Uninstall")
            {
                Uninstall();
            }
            else
            {
                Execute();
            }
        }

        /// <summary>
        /// Security and compatibility settings for SLP
        /// </summary>
        private static void ConfigureSLP()
        {
            try
            {
                // The Users group is found by its well-known SID and then turned into an account
                // name, so the rule does not depend on the group's localized name.
                SecurityIdentifier sid = new SecurityIdentifier(WellKnownSidType.BuiltinUsersSid, null);
                NTAccount account = sid.Translate(typeof(NTAccount)) as NTAccount;
                string identity = account.ToString();

                // These rights let users read and set values and create and list subkeys, but not
                // delete the key or change its permissions or owner.
                System.Security.AccessControl.RegistryRights regRights = System.Security.AccessControl.RegistryRights.QueryValues | System.Security.AccessControl.RegistryRights.SetValue | System.Security.AccessControl.RegistryRights.CreateSubKey | System.Security.AccessControl.RegistryRights.EnumerateSubKeys | System.Security.AccessControl.RegistryRights.Notify | System.Security.AccessControl.RegistryRights.ReadPermissions;
                // With ContainerInherit, ObjectInherit and PropagationFlags.None, the rule covers
                // the key and flows down to subkeys created below it.
                System.Security.AccessControl.InheritanceFlags regInheritanceFlags = System.Security.AccessControl.InheritanceFlags.ContainerInherit | System.Security.AccessControl.InheritanceFlags.ObjectInherit;
                System.Security.AccessControl.RegistryAccessRule regAccessRule = new System.Security.AccessControl.RegistryAccessRule(identity, regRights, regInheritanceFlags, System.Security.AccessControl.PropagationFlags.None, System.Security.AccessControl.AccessControlType.Allow);

                string keyPath = @"SOFTWARE\Microsoft\SLP Services";
                // If the key is missing it is created, so in both cases regKey is a writable
                // handle, which SetAccessControl needs.
                Microsoft.Win32.RegistryKey regKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(keyPath, true);
                if (regKey == null)
                {
                    regKey = Microsoft.Win32.Registry.LocalMachine.CreateSubKey(keyPath);
                }
                // The existing ACL is read, the rule is added and the ACL is written back, so
                // entries already on the key are kept.
                System.Security.AccessControl.RegistrySecurity applicationSecurity = regKey.GetAccessControl();
                applicationSecurity.AddAccessRule(regAccessRule);
                regKey.SetAccessControl(applicationSecurity);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogError(e);
            }

            try
            {
                System.Diagnostics.Process process = System.Diagnostics.Process.Start(@"reg", "FLAGS \"HKLM\\SOFTWARE\\Microsoft\\SLP Services\" SET DONT_VIRTUALIZE /s");
                // The wait is capped at ten seconds and the exit code of reg is never read, so
                // only a failure to start the process reaches the catch block.
                process.WaitForExit(10000);
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogError(e);
            }

            try
            {
                // Runs this executable's RunInstaller classes the way InstallUtil would, after the
                // registry steps above.
                System.Configuration.Install.ManagedInstallerClass.InstallHelper(new string[] { "/LogToConsole=false", System.Reflection.Assembly.GetExecutingAssembly().Location });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogError(e);
            }
        }

        /// <summary>
        /// Uninstalls the slps component
        /// </summary>
        private static void Uninstall()
        {
            try
            {
                // "/u" runs the same installers in uninstall mode.
                System.Configuration.Install.ManagedInstallerClass.InstallHelper(new string[] { "/u", "/LogToConsole=false", System.Reflection.Assembly.GetExecutingAssembly().Location });
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
                LogError(e);
            }

            try
            {
                // These relative paths resolve against the current working directory, and any
                // error from deleting them is ignored.
                System.IO.File.Delete("InstallUtil.InstallLog");
            }
            catch
            {
            }

            try
            {
                System.IO.File.Delete("LicenseManagementApplication.InstallLog");
            }
            catch
            {
            }

            try
            {
                System.IO.File.Delete("LicenseManagementApplication.InstallState");
            }
            catch
            {
            }
        }


        /// <summary>
        /// Log the message of the given exception and all inner exceptions to a file
        /// </summary>
        /// <param name="ex"> The exception</param>
        private static void LogError(Exception ex)
        {
            // The exit code is set before the try, so the failure still shows even if writing the
            // log fails.
            Environment.ExitCode = -1;
            try
            {
                // The log goes under the common application data folder, which all users share.
                string logDirectory = System.IO.Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"DRAVEVIO Industrial IT\Robotics IT\PickMaster\ErrorLogs");

                System.IO.Directory.CreateDirectory(logDirectory);
                string logPath = System.IO.Path.Combine(logDirectory, @"LicenseManagementApplication.pmlog");

                // Each entry starts with a line holding the local time.
                System.IO.File.AppendAllText(logPath, DateTime.Now.ToString() + Environment.NewLine);

                System.IO.File.AppendAllText(logPath, ex.ToString());
                // Walks the inner-exception chain and puts an "Inner Exception:" header before
                // each one.
                for (Exception exx = ex.InnerException; exx != null; exx = exx.InnerException)
                {
                    System.IO.File.AppendAllText(logPath, "Inner Exception:" + Environment.NewLine);
                    System.IO.File.AppendAllText(logPath, exx.ToString());
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Execute the application
        /// </summary>
        private static void Execute()
        {
            Application.EnableVisualStyles();

            // Licensing services get the identifier, product name, version and activation service
            // address before the dialog is created.
            ActivationServices.Initialize("PERMUTATION_ID", "PickMaster", "3.40", "http://srv.softwarepotential.com/SLMServerWS/ActivationWS.svc");
            LicensingDlg ldlg = new LicensingDlg();
            // ShowDialog blocks until the dialog closes, and then Main returns.
            ldlg.ShowDialog();
        }
    }
}
