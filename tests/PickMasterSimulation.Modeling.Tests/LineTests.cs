/*
 * Builds small lines from the component libraries in the shared cell, wires them with RebuildLine
 * and starts the simulator. The tests check how the pick/place tool, the conveyor's exit handler
 * and an indexed work area move items. Each test calls Cell.New first, so every test starts from a
 * new station. Items are placed by hand in a conveyor's MotionContainer group, where the belt
 * carries them.
 */
using System.Linq;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using Xunit;

namespace PickMasterSimulation.Modeling.Tests
{
    /// <summary>Lines put together from the component libraries and wired by RebuildLine.</summary>
    public class LineTests
    {
        static SmartComponent Item(IHasGraphicComponents parent, double x)
        {
            var item = (SmartComponent)Helper.LoadLibraryFile(Helper.PPLibFolderItem + "PMItem.rslib");
            parent.GraphicComponents.Add(item);
            item.Transform.Matrix = new Matrix4(new Vector3(x, 0, 0));
            return item;
        }

        /// <summary>
        /// This is the group that items on the belt belong to, so comparing an item's Parent with
        /// it tells whether the item is still on the conveyor.
        /// </summary>
        static IHasGraphicComponents Belt(SmartComponent conveyor)
        {
            return conveyor.GraphicComponents.OfType<GraphicComponentGroup>().Single(g => g.Name == "MotionContainer");
        }

        [Fact]
        public void ToolGripsTheNearestItemAndReleasesItIntoAFreeContainerSlot()
        {
            Cell.New();
            SmartComponent conveyor = Cell.Load(Helper.PPLibFolderSc + "PMConveyor.rslib", Cell.Line);
            Cell.WorkArea("PMConveyorWorkArea.rslib", conveyor, "Pick", "Camera");
            SmartComponent place = Cell.WorkArea("PMIndexedWorkArea.rslib", Cell.Line, "Place", "Camera");
            place.Transform.Matrix = new Matrix4(new Vector3(0, 2, 0));
            Cell.Load(Helper.PPLibFolderSc + "PMVision.rslib", Cell.Line).Name = "Camera";
            SmartComponent pattern = Cell.Load(Helper.PPLibFolderSc + "PMPattern.rslib", Cell.Line);
            pattern.Properties["Positions"].Value = "0.1 0 0 0 0 0 0;0.3 0 0 0 0 0 0;";
            SmartComponent tool = Cell.Load(Helper.PPLibFolderSc + "PMPickPlaceTool.rslib", Cell.Line);
            tool.Properties["GripSignal"].Value = "doGrip";
            tool.Properties["ReleaseSignal"].Value = "doRelease";
            tool.Properties["PlaceLimit"].Value = 0.15;
            Cell.Station.Attachments.Add(new Attachment { AttachmentChild = tool, AttachmentParent = Cell.Robot });
            // RebuildLine runs once every component and the tool's attachment are in place, and
            // the simulator starts after it.
            PMPPModelingHelper.RebuildLine(Cell.Line);
            Simulator.StartAsync().Wait();
            SmartComponent near = Item(Belt(conveyor), 0.52), far = Item(Belt(conveyor), 0.45), outOfReach = Item(Belt(conveyor), 1.5);
            SmartComponent container = Cell.Load(Helper.PPLibFolderItem + "PMContainer.rslib", place);
            Cell.Load(Helper.PPLibFolderSc + "PMLayer.rslib", container).Properties["Pattern"].Value = pattern;
            // Marks the pattern's first position as already filled.
            PMContainer.SetPlacedPosition(container, PMPattern.GetPositions(pattern)[0]);

            tool.Transform.GlobalMatrix = new Matrix4(new Vector3(1.5, 0.2, 0));
            // Here the tool is away from every item, so the grip takes nothing.
            Cell.Controller.IOSignals["doGrip"].Pulse();
            Assert.Empty(tool.GraphicComponents);
            // At (0.5, 0, 0.02) the item at 0.52 is 0.02 away and the one at 0.45 is 0.05 away, so
            // the nearer one is gripped.
            tool.Transform.GlobalMatrix = new Matrix4(new Vector3(0.5, 0, 0.02));
            Cell.Controller.IOSignals["doGrip"].Pulse();
            tool.Transform.GlobalMatrix = new Matrix4(new Vector3(0.18, 2.01, 0));
            // Released at x 0.18 over the place area, the item goes to the free position at 0.3,
            // not the filled one at 0.1. At 0.12 along x from the tool, that position lies within
            // PlaceLimit 0.15.
            Cell.Controller.IOSignals["doRelease"].Pulse();

            Assert.Same(container, near.Parent);
            Assert.Equal(0.3, near.Transform.Matrix.Translation.x, 6);
            Assert.True(PMItemBase.IsPlaced(near));
            Assert.Equal(2, PMContainer.GetPlacedPositions(container).Count);
            Assert.Same(Belt(conveyor), far.Parent);
        }

        [Fact]
        public void ExitHandlerRemovesTheItemsPastTheConveyorExit()
        {
            Cell.New();
            SmartComponent conveyor = Cell.Load(Helper.PPLibFolderSc + "PMConveyor.rslib", Cell.Line);
            conveyor.Properties["Exit"].Value = 1.0;
            conveyor.Properties["Speed"].Value = 0.5;
            PMPPModelingHelper.RebuildLine(Cell.Line);
            Simulator.StartAsync().Wait();
            conveyor.IOSignals["CnvStartStopIn"].Value = 1;
            SmartComponent first = Item(Belt(conveyor), 0.9), second = Item(Belt(conveyor), 0.5);

            // At Speed 0.5 per second the first item moves 0.075 in 150 ms, to 0.975, still short
            // of the exit at 1.0. After 250 ms it has moved 0.125, past the exit, and is removed,
            // while the second item reaches only 0.625.
            Cell.Run(150);
            Assert.Same(Belt(conveyor), first.Parent);
            Cell.Run(100);
            Assert.Null(first.Parent);
            Assert.Same(Belt(conveyor), second.Parent);
            Assert.Equal(1, PMExitHandler.GetCount(conveyor.GraphicComponents.OfType<SmartComponent>().Single(c => c.Name == "ExitHandler")));
        }

        [Fact]
        public void IndexedWorkAreaGetsItsNextBatchFlowDelayAfterItsItemsAreTaken()
        {
            Cell.New();
            SmartComponent wa = Cell.WorkArea("PMIndexedWorkArea.rslib", Cell.Line, "Pick", "Fixed");
            wa.Properties["QueueIdleSignal"].Value = "diQueueIdle";
            wa.Properties["PosAvailSignal"].Value = "diPosAvail";
            wa.Properties["FlowDelay"].Value = 500;
            Cell.Load(Helper.PPLibFolderSc + "PMPredefined.rslib", Cell.Line).Name = "Fixed";
            SmartComponent job = Cell.Load(Helper.PPLibFolderSc + "PMJob.rslib", Cell.Line);
            SmartComponent generator = Cell.Load(Helper.PPLibFolderItem + "PMItemGenerator.rslib", job);
            SmartComponent item = Item(Cell.Line, 0);
            generator.Properties["ItemSource"].Value = item;
            generator.Properties["PositionSource"].Value = Cell.Line.GraphicComponents.Single(c => c.Name == "Fixed");
            generator.Properties["ItemContainer"].Value = wa;
            generator.Properties["ProductInfos"].Value = "1 true 0.1 0 0 0 0 0;2 true 0.3 0 0 0 0 0;";
            generator.Properties["Repeat"].Value = true;
            PMPPModelingHelper.RebuildLine(Cell.Line);
            Simulator.StartAsync().Wait();

            // Queue idle lets the generator fill the work area, and a single 10 ms step places the
            // batch.
            Cell.Controller.IOSignals["diQueueIdle"].Value = 1;
            Cell.Run(10);
            Assert.Equal(new[] { 0.1, 0.3 }, wa.GraphicComponents.Select(i => i.Transform.Matrix.Translation.x).OrderBy(x => x));
            // After the position-available pulse the work area empties, and the next batch arrives
            // FlowDelay 500 ms later: the area is still empty at 490 ms and full again at 500 ms.
            Cell.Controller.IOSignals["diPosAvail"].Value = 1;
            Cell.Controller.IOSignals["diPosAvail"].Value = 0;
            Cell.Run(490);
            Assert.Empty(wa.GraphicComponents);
            Cell.Run(10);
            Assert.Equal(2, wa.GraphicComponents.Count);
        }
    }
}
