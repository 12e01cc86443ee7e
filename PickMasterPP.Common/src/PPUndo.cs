using DRAVEVIO.Robotics.RobotStudio;
using DRAVEVIO.Robotics.RobotStudio.Stations.Forms;
using DRAVEVIO.Robotics.RobotStudio.Project;
using DRAVEVIO.Robotics.RobotStudio.Stations;

using System;

namespace PickMasterPP.Common
{
    /// <summary>
    /// undo methods
    /// </summary>
    public class PPUndo
    {
        public static bool _UndoActive = false;
        public static string _ActiveUndoStepName = String.Empty;
        public static bool TempUndoActive = false;
        private static bool _TempUndoSuspended = false;

        /// <summary>
        /// Locks for undo steps.
        /// if you run this na sub method and dont have a undo step active
        /// remember to close it before you close your main method 
        /// or else NeverEndingUndoSTep your robotstudio... (sry couldnt resist)
        /// </summary>
        public static void UndoStepStart(string Name, bool AppendIfPossible)
        {
            if (!_UndoActive)
            {
                _UndoActive = true;
                _ActiveUndoStepName = Name;
                if (AppendIfPossible && DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.NumUndoSteps > 0)
                {
                    string[] undonames = UndoContext.GetUndoNames();
                    UndoContext.AppendToUndoStep(undonames[0]);
                }
                else
                {
                    if (DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.IsInUndoStep)
                    {
                        DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.CurrentUndoStepName = Name;
                        DRAVEVIO.Robotics.RobotStudio.Project.UndoContext.AppendToUndoStep(Name);
                    }
                    else
                    {
                        UndoContext.BeginUndoStep(Name);
                    }
                }
            }
        }


        public static void UndoStepEnd(string Name, bool rollBackUndo, bool ForceEndUndoStep)
        {
            if (!_UndoActive)
                return;

            if (Name == _ActiveUndoStepName | ForceEndUndoStep == true)
            {
                GraphicControl.UpdateAll();
                _UndoActive = false;
                if (rollBackUndo == true)
                    UndoContext.CancelUndoStep(CancelUndoStepType.Rollback);

                UndoContext.EndUndoStep();
            }
        }



        /// <summary>
        /// Locks for undo steps.
        /// if you run this na sub method and dont have a undo step active
        /// remember to close it before you close your main method 
        /// or else NeverEndingUndoSTep your robotstudio... (sry couldnt resist)
        /// </summary>
        public static void UndoStartTemp(string name)
        {
            UndoContext.BeginUndoStep(name);
            TempUndoActive = true;
        }
        /// <summary>
        /// CloseUndoStep
        /// </summary>
        public static void UndoEndTemp()
        {
            if (TempUndoActive && UndoContext.IsInUndoStep)
            {
                UndoContext.EndUndoStep();
            }
            TempUndoActive = false;
        }
        /// <summary>
        /// UndoSuspendTemp
        /// </summary>
        public static void UndoSuspendTemp()
        {
            if (UndoContext.IsInUndoStep)
            {
                UndoContext.SuspendUndoStep();
                _TempUndoSuspended = true;
            }
        }
        /// <summary>
        /// UndoResumeTemp
        /// </summary>
        public static void UndoResumeTemp()
        {
            if (_TempUndoSuspended)
            {
                UndoContext.ResumeUndoStep();
                _TempUndoSuspended = false;
            }
        }

    }
}
