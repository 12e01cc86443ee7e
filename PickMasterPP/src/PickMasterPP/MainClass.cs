/*
 * Hooks the add-in into the host's activation lifecycle. OnActivate acquires the licence feature,
 * loads the line project and its graphics component, builds the UI and may launch the virtual
 * picking executable; OnDeactivate saves, tears the same pieces down and ends those processes.
 * OpenAddIn and CloseAddIn are the paired setup and teardown, and CloseAddIn also runs when
 * activation fails, so it meets partly opened state. The station's Saving and Saved events are
 * attached once, guarded by a flag, so project data is written with each station save. _ppOpen
 * records whether OpenAddIn reached its end, and the static LicenseExpirationDate holds the held
 * licence's date or stays empty.
 */
using System;
using System.Diagnostics;
using PickMasterPP.Common;
using DRAVEVIO.Robotics.RobotStudio;
using PickMasterPP.DataLayer;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.UI;

namespace PickMasterPP
{
    public sealed class MainClass : HostedAddInBase
    {
        /// <summary>
        /// True while stn_Saving and stn_Saved are attached; it keeps EnableStnSavedEvent from
        /// attaching them twice, which would run each handler twice per station save.
        /// </summary>
        private bool _stnSavedEventAdded;
        /// <summary>
        /// Short date string of the licence read in ValidateLicense; ReleaseLicense resets it to
        /// empty. It is static, so all instances share it.
        /// </summary>
        public static string LicenseExpirationDate = string.Empty;
        /// <summary>
        /// Set only after every step of OpenAddIn succeeds and cleared by CloseAddIn; stn_Saved
        /// reads it to skip updates while the project isn't open.
        /// </summary>
        private bool _ppOpen;
        

        public MainClass() : base()
        {
        }

        public override void OnLoad()
        {
            // The ContainsKey guard keeps a second OnLoad call from adding the same caption key
            // again.
            if (!Logger.CategoryCaptions.ContainsKey(Helper.ApplicationName))
            {
                Logger.CategoryCaptions.Add(Helper.ApplicationName, Helper.ApplicationName);
            }
        }

        private void StartVirtualPickMaster()
        {
            List<Helper.VPMRegInfo> vpmInstalled = Helper.GetVirtualPMInstallations();
            // The flag is only ever set to true here, so a value set earlier remains when no
            // installation is found.
            if (vpmInstalled.Count > 0) PPProject.Project.VPMInstalled = true;
            if (Helper.AutoStartVPM)
            {
                // The path is a plain concatenation, so the configured location must end in a
                // directory separator: "Dir\" and "App.exe" give "Dir\App.exe".
                string path = XmlHelper.GetConfigValue("PMInstallLocation") + XmlHelper.GetConfigValue("PMExecutableName");
                if (!File.Exists(path))
                {
                    // Falls back to the first registered installation and writes its location back
                    // to config, so later starts find the file directly; with no usable
                    // installation nothing is started.
                    if (vpmInstalled.Count > 0 && vpmInstalled.FirstOrDefault().InstallLocation != null)
                    {
                        path = vpmInstalled.FirstOrDefault().InstallLocation + XmlHelper.GetConfigValue("PMExecutableName");
                        XmlHelper.SetConfigValue("PMInstallLocation", vpmInstalled.FirstOrDefault().InstallLocation);
                    }
                    else
                    {
                        return;
                    }
                }
                // Enum.Parse takes the config text as a member name such as "Minimized"; an
                // unknown name throws, which OnActivate catches and logs as a warning without
                // failing activation.
                var startInfo = new ProcessStartInfo(path)
                {
                    WindowStyle = (ProcessWindowStyle)Enum.Parse(typeof(ProcessWindowStyle),
                        XmlHelper.GetConfigValue("WindowStyle"))
                };
                Process.Start(startInfo);
            }
        }

        public override bool OnActivate()
        {
            try
            {
                // The progress bar is stopped in the finally block, so it ends on success and
                // failure alike.
                Helper.StartProgressBar();

                string message;
                bool bLicense = ValidateLicense(Helper.LicenseFeature, out message);

                // Throwing sends a missing licence to the catch below, where CloseAddIn releases
                // and unloads whatever state exists.
                if (!bLicense) throw new Exception("A valid license is missing.");

                this.OpenAddIn();
                // Clearing the undo history after loading means the station changes made by
                // loading can't be undone by the user.
                Project.UndoContext.Clear();
                Helper.OutputLog(Helper.ApplicationName + " " + Properties.Resources.Addin_ActivateSucceed, LogMessageSeverity.Information);
                // Launch errors get their own try so the add-in stays active; only a warning is
                // logged.
                try
                {
                    StartVirtualPickMaster();
                }
                catch
                {
                    Helper.OutputLog(Helper.ApplicationName + " Failed to launch virtual PickMaster", LogMessageSeverity.Warning);
                }
            }
            catch (Exception ex)
            {
                this.CloseAddIn();
                Helper.OutputLog(Helper.ApplicationName + " " + Properties.Resources.Addin_ActivateFailed + ": " + ex.Message, LogMessageSeverity.Error);
            }
            finally
            {
                Helper.StopProgressBar();
            }
            // Returns true in both outcomes; a failed activation shows only in the log.
            return true;
        }

        public override bool OnDeactivate()
        {
            this.PMPPDeactivate();
            return true;
        }

        private void PMPPDeactivate()
        {
            try
            {
                // Saving comes before CloseAddIn because CloseAddIn unloads the project data. Any
                // exception skips the remaining steps and is logged.
                PPProject.Project.Save();
                this.CloseAddIn();
                EndPickMaster();
                PPUndo.UndoEndTemp();
                Project.UndoContext.Clear();
                Helper.OutputLog(Helper.ApplicationName + " " + Properties.Resources.Addin_DeactivateSucceed, LogMessageSeverity.Information);
            }
            catch (Exception ex)
            {
                Helper.OutputLog(Helper.ApplicationName + " " + Properties.Resources.Addin_DeactivateFailed + ": " + ex.Message, LogMessageSeverity.Error);
            }
        }

        private void EndPickMaster()
        {
            if (Helper.AutoStartVPM)
            {
                // GetProcessesByName takes a name without extension, so "App.exe" becomes "App".
                Process[] vpmProcesses = System.Diagnostics.Process.GetProcessesByName(XmlHelper.GetConfigValue("PMExecutableName").Replace(".exe", ""));
                if (vpmProcesses.Length > 0)
                {
                    foreach (Process vpmProcess in vpmProcesses)
                    {
                        // A process with no main window can't receive a close request, so it is
                        // killed; the others are asked to close and exit on their own.
                        if (vpmProcess.MainWindowHandle == IntPtr.Zero)
                        {
                            vpmProcess.Kill();
                        }
                        else
                        {
                            vpmProcess.CloseMainWindow();
                        }
                    }
                }
            }

        }

        public override bool CanActivate(out string reason)
        {
            // Activation is allowed only when the active project is a Station; otherwise the
            // resource text is returned as the reason.
            var project = Project.ActiveProject;
            if (project != null)
            {
                var station = project as Station;
                if (station != null)
                {
                    reason = string.Empty;
                    return true;
                }
            }
            reason = Properties.Resources.Addin_CannotActivate;
            return false;
        }

        public override bool CanDeactivate(out string reason)
        {
            reason = string.Empty;
            return true;
        }

        private void OpenAddIn()
        {
            Helper.AssemblyVersion = UIManager.AssemblyVersion;
            Helper.AssemblyDescription = UIManager.AssemblyDescription;
            try
            {
                PPProject.Project = null;
                PPProject.Project.Load();
                // The line component is loaded from the library only when the project holds none.
                // DisconnectFromLibrary turns the loaded copy into a station component rather than
                // a linked library instance.
                if (PPProject.Project.VirtualLine == null)
                {
                    var filename = Helper.PPLibFolderSc +  "PMLine.rslib";
                    var graphicComp = Helper.LoadLibraryFile(filename, true) as SmartComponent;
                    graphicComp.DisconnectFromLibrary();

                    PPProject.Project.VirtualLine = graphicComp;
                }
                UIManager.InitUI();

                EnableStnSavedEvent();
                // Closing the station calls Deactivate through ActiveProject_Closed.
                Project.ActiveProject.Closed -= ActiveProject_Closed;
                Project.ActiveProject.Closed += ActiveProject_Closed;
                _ppOpen = true;
            }
            catch (Exception ex)
            {
                // An exception in any step skips the rest, so _ppOpen stays false and the error is
                // logged and passed on to the caller.
                Helper.OutputLog(ex);
                throw;
            }
        }

        private void ActiveProject_Closed(object sender, EventArgs e)
        {
            Deactivate();
        }

        /// <summary>
        /// Writes project data during the station's save; errors are logged here and don't
        /// propagate to the station save.
        /// </summary>
        private void stn_Saving(object sender, SavingProjectEventArgs e)
        {
            try
            {
                PPProject.Project.Save();
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        private void stn_Saved(object sender, EventArgs e)
        {
            try
            {
                // When preload the virutal controller, Stn_Saved event will be triggered randomly.
                // And the LastEditedInfo will be empty, so do not check the flag for checking
                if (_ppOpen)
                {
                    PPProject.Project.LastEditedInfo.UpdateWithCurrentUser();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        private void CloseAddIn()
        {
            try
            {
                // All steps share one try, so a failure, such as unloading a project that never
                // loaded, skips the later steps, including detaching the handlers and clearing
                // _ppOpen.
                ReleaseLicense(Helper.LicenseFeature);
                UIManager.ClearUI();
                PPProject.Project.Unload();
                DisableStnSavedEvent();
                _ppOpen = false;
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }

        private static bool ValidateLicense(string feature, out string errorMsg)
        {
            errorMsg = string.Empty;
            bool bLicense = false;
            LicenseInformation licenseInfo = default(LicenseInformation);
            try
            {
                // An exception before AcquireLicense returns leaves the result false; one thrown
                // afterwards by GetLicenseInformation keeps the acquired result.
                bLicense = LicenseValidator.AcquireLicense(feature, LicenseHoldType.ExtenderHold);
                if (!bLicense) errorMsg = Properties.Resources.Addin_LicenseProblem + " " + feature + " ";
                
                bool bLicenseInfo = LicenseValidator.GetLicenseInformation(feature, ref licenseInfo);
                // The date is stored only when information is available; otherwise the previous
                // value stays.
                if (bLicenseInfo)
                {
                    LicenseExpirationDate = licenseInfo.ExpirationDate.ToShortDateString();
                }
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
            return bLicense;
        }

        private static void ReleaseLicense(string feature)
        {
            try
            {
                LicenseValidator.ReleaseLicense(feature);
                LicenseExpirationDate = string.Empty;
            }
            catch (Exception ex)
            {
                Helper.OutputLog(ex);
            }
        }


        private void EnableStnSavedEvent()
        {
            if (!_stnSavedEventAdded)
            {
                //get the station and add the eventhandler
                Station stn = Helper.GetStation();
                // With no station nothing is attached and the flag stays false, so a later call
                // can try again.
                if (stn != null)
                {
                    stn.Saving += stn_Saving;
                    stn.Saved += stn_Saved;
                    _stnSavedEventAdded = true;    
                }
            }
        }

        private void DisableStnSavedEvent()
        {
            if (_stnSavedEventAdded)
            {
                //get the station and remove the eventhandler
                Station stn = Helper.GetStation();
                if (stn != null)
                {
                    stn.Saving -= stn_Saving;
                    stn.Saved -= stn_Saved;
                }
            }
            // The flag is reset even when no station was found.
            _stnSavedEventAdded = false;
        }
    }
}
