/*
 * Checks the undo wrapper against the station's undo context: a step closes only when the end call
 * carries the start's name, a step started with the flag true or ended with the first flag true
 * leaves no entry, and temporary steps close at their end even after a suspend and resume. The
 * name lists are newest first.
 */
using DRAVEVIO.Robotics.RobotStudio.Project;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using Xunit;

namespace PickMasterPP.Common.Tests
{
    public class PPUndoTests
    {
        [Fact]
        public void StepsAreRecordedAppendedAndRolledBack()
        {
            // Clearing first makes the asserted name lists depend only on the steps this test
            // records.
            Project.UndoContext.Clear();
            PPUndo.UndoStepStart("Move", false);
            // An end whose name differs from the open step leaves that step open, as the next
            // assertion shows.
            PPUndo.UndoStepEnd("Other", false, false);
            Assert.True(UndoContext.IsInUndoStep);
            PPUndo.UndoStepEnd("Move", false, false);
            Assert.Equal(new[] { "Move" }, UndoContext.GetUndoNames());

            PPUndo.UndoStepStart("Rotate", true);
            PPUndo.UndoStepEnd("Rotate", false, false);
            PPUndo.UndoStepStart("Delete", false);
            PPUndo.UndoStepEnd("Delete", true, false);
            // Neither Rotate nor Delete adds an entry, so the list still holds only Move.
            Assert.Equal(new[] { "Move" }, UndoContext.GetUndoNames());

            PPUndo.UndoStartTemp("Temp");
            PPUndo.UndoEndTemp();
            Assert.False(UndoContext.IsInUndoStep);
            // GetUndoNames lists newest first, so Temp comes before Move.
            Assert.Equal(new[] { "Temp", "Move" }, UndoContext.GetUndoNames());

            // A temporary step that was suspended and resumed is still closed by its end.
            PPUndo.UndoStartTemp("Paused");
            PPUndo.UndoSuspendTemp();
            PPUndo.UndoResumeTemp();
            PPUndo.UndoEndTemp();
            Assert.False(UndoContext.IsInUndoStep);
        }
    }
}
