/*
 * Tests whole-project operations on the line from Cell: saving into the station and loading back
 * with every cross reference resolved, exporting the line and job files and reading their XML,
 * creating a controller from the station's controller, and copying versus cloning a job. Loaded
 * references are checked with Assert.Same, so a reference that resolves to a duplicate instead of
 * the shared loaded object fails.
 */
using System.IO;
using System.Linq;
using System.Xml.Linq;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterPP.DataLayer.Tests
{
    public class ProjectTests
    {
        [Fact]
        public void ProjectSavedInStationLoadsBack()
        {
            LgJob job = Cell.Line();
            // A camera-detection flow that has no camera yet is saved with an empty camera id.
            PPProject.Project.PosFlowConvs[0].Detection = new ItemDetection { Detection = DetectionType.Camera };
            PPProject.Project.Save();
            // Setting Project to null makes the next read hand out a new project, so Load rebuilds
            // it only from what Save stored.
            PPProject.Project = null;
            PPProject p = PPProject.Project;
            p.Load();

            Assert.Equal("Box", p.Items.Cast<Item>().Single().Name);
            Assert.Equal("Pallet", p.Patterns.Cast<ContainerPattern>().Single().Name);
            LgTask task = p.Controllers[0].Tasks.Cast<LgTask>().Single();
            // The station controller is not recreated on load; the loaded controller refers to the
            // very object Cell.New made.
            Assert.Same(Cell.Controller, p.Controllers[0].Irc5Controller);
            LgConvWA wa = task.ConvWAs.Cast<LgConvWA>().Single();
            Assert.Same(p.Conveyors[0], wa.Conveyor);
            Assert.Same(wa, p.PosFlowConvs[0].ConvWAs.Cast<LgConvWA>().Single());
            LgJob loaded = p.Jobs[0];
            // Job IDs survive save and load.
            Assert.Equal(job.ID, loaded.ID);
            Assert.Same(p.Items[0], loaded.Items[0]);
            Assert.Same(task, loaded.JobTasks[0].RefTask);
            var flow = (LgJobPosFlowConv)loaded.JobFlows[0];
            Assert.Same(p.PosFlowConvs[0], flow.RefLgConvFlow);
            // Keys of WorkAreaMap are job-level wrappers; the check goes to the conveyor work area
            // they refer to.
            Assert.Same(wa, ((LgJobConvWA)flow.Distribution.WorkAreaMap.Keys.Single()).RefLgConvWA);
            Assert.Equal(DetectionType.Camera, p.PosFlowConvs[0].Detection.Detection);
        }

        [Fact]
        public void LineAndProjectFilesAreExported()
        {
            LgJob job = Cell.Line();
            // A fixed folder under temp with a trailing separator, because the file names below
            // are appended by plain string concatenation; the folder is not removed afterwards.
            string dir = Path.Combine(Path.GetTempPath(), "dl-export") + Path.DirectorySeparatorChar;
            Directory.CreateDirectory(dir);
            PPProject.Project.ExportToPMLine(dir);
            job.ExportToPMProject(dir);

            LgTask task = PPProject.Project.Controllers[0].Tasks[0];
            XElement line = XElement.Load(dir + "PMPPLine.pmline");
            Assert.Equal(PPProject.Project.ID, (string)line.Attribute("Id"));
            Assert.Equal(task.ID, (string)line.Element("Robots").Element("Robot").Attribute("Id"));
            Assert.Single(line.Element("Conveyors").Elements("Conveyor"));
            Assert.Single(line.Element("WorkAreas").Elements());
            // The job file is named after the job, with the .pmproj extension.
            XElement project = XElement.Load(dir + job.Name + ".pmproj");
            Assert.Equal(PPProject.Project.ID, (string)project.Element("Line").Attribute("Id"));
            Assert.Equal("Box", (string)project.Element("Items").Element("Item").Attribute("Name"));
            Assert.Single(project.Element("PositionSources").Elements("PositionSource"));
            // The robot setting carries the robot program text inline; the test only looks for its
            // module header.
            Assert.Contains("MODULE PMppa360", (string)project.Element("RobotSettings").Element("RobotSetting").Element("Rapid"));
            Assert.Single(project.Element("WorkAreas").Elements("WorkAreaSettings"));
        }

        [Fact]
        public void ControllerIsCreatedFromStationController()
        {
            PPProject p = Cell.New();
            // The same call Cell.Line makes, here on a bare cell so only the controller's own
            // results are checked.
            LgController ctrl = p.CreateController(Cell.Controller, new System.Collections.Generic.List<object>(Cell.Controller.Tasks), new System.Collections.Generic.List<string> { "CNV1" }, null);

            LgTask task = ctrl.Tasks.Cast<LgTask>().Single();
            Assert.Same(ctrl, task.ParentCtrl);
            Assert.Same(Cell.Controller.Tasks[0], task.Task);
            // One board entry, for CNV1, bound to the same station task as the robot.
            var board = ctrl.ConveyorBoardMap.Single();
            Assert.Equal("CNV1", board.Key.Name);
            Assert.Same(Cell.Controller.Tasks[0], board.Value.Task);
            Assert.Same(ctrl, p.Controllers[0]);
        }

        [Fact]
        public void JobIsCopiedAndCloned()
        {
            LgJob job = Cell.Line();
            LgJob copy = job.Copy();
            LgJob clone = job.Clone();

            // Copy gets a new ID and the next default name, "Job 2"; Clone keeps the ID. The copy
            // shares items, task and line-flow references, but its job flow is a new object.
            Assert.NotEqual(job.ID, copy.ID);
            Assert.Equal("Job 2", copy.Name);
            Assert.Equal(job.ID, clone.ID);
            Assert.Same(job.Items[0], copy.Items[0]);
            var flow = (LgJobPosFlowConv)copy.JobFlows[0];
            Assert.NotSame(job.JobFlows[0], flow);
            Assert.Same(((LgJobPosFlowConv)job.JobFlows[0]).RefLgConvFlow, flow.RefLgConvFlow);
            Assert.Same(job.JobTasks[0].RefTask, copy.JobTasks[0].RefTask);
        }
    }
}
