// Stand-in for the simulation host's SDK: the project's undo history. Steps are kept in memory by
// name; there is no recorded change to replay, so a rolled-back step is simply dropped.
using System.Collections.Generic;

namespace DRAVEVIO.Robotics.RobotStudio.Project
{
    public enum CancelUndoStepType
    {
        Rollback
    }

    public sealed class UndoContext
    {
        internal static readonly UndoContext Instance = new UndoContext();

        // Finished steps, newest first.
        private static readonly List<string> _steps = new List<string>();
        private static int _depth;
        private static bool _cancelled;
        private static bool _suspended;

        private UndoContext()
        {
        }

        public static int NumUndoSteps
        {
            get { return _steps.Count; }
        }

        public static bool IsInUndoStep
        {
            get { return _depth > 0 && !_suspended; }
        }

        public static string CurrentUndoStepName { get; set; }

        /// <summary>How many steps are kept; older ones are forgotten.</summary>
        public static int QueueSize
        {
            get { return _queueSize; }
            set
            {
                _queueSize = value;
                if (_steps.Count > value)
                {
                    _steps.RemoveRange(value, _steps.Count - value);
                }
            }
        }

        private static int _queueSize = 100;

        /// <summary>Names of the finished steps, newest first.</summary>
        public static string[] GetUndoNames()
        {
            return _steps.ToArray();
        }

        /// <summary>Opens a step; a step opened inside another joins the outer one.</summary>
        public static void BeginUndoStep(string name)
        {
            if (_depth == 0)
            {
                CurrentUndoStepName = name;
                _cancelled = false;
            }
            _depth++;
        }

        /// <summary>Reopens the newest finished step when it has that name, else opens a step.</summary>
        public static void AppendToUndoStep(string name)
        {
            if (_depth == 0 && _steps.Count > 0 && _steps[0] == name)
            {
                _steps.RemoveAt(0);
            }
            BeginUndoStep(name);
        }

        public static void EndUndoStep()
        {
            if (_depth == 0)
            {
                return;
            }
            _depth--;
            if (_depth == 0)
            {
                if (!_cancelled)
                {
                    _steps.Insert(0, CurrentUndoStepName);
                }
                _suspended = false;
                CurrentUndoStepName = null;
            }
        }

        public static void CancelUndoStep(CancelUndoStepType type)
        {
            _cancelled = true;
        }

        public static void SuspendUndoStep()
        {
            _suspended = true;
        }

        public static void ResumeUndoStep()
        {
            _suspended = false;
        }

        /// <summary>Forgets every step.</summary>
        public void Clear()
        {
            _steps.Clear();
        }
    }
}
