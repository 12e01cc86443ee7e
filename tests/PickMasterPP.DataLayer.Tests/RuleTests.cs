/*
 * Tests single rules: the controller option check against the virtual controller, layouts
 * reloading with their item references, a cloned distribution keeping its group links inside the
 * clone, and choosing the robot program template by system version. Each test that needs a project
 * starts from Cell.New or Cell.Line, so none depends on another's state.
 */
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterPP.DataLayer.Tests
{
    public class RuleTests
    {
        [Fact]
        public void RunningControllerIsCheckedForItsOptions()
        {
            PPProject p = Cell.New();
            // An empty board list, so this controller gets no conveyor board.
            LgController ctrl = p.CreateController(Cell.Controller, new List<object>(Cell.Controller.Tasks), new List<string>(), null);
            p.AutoCorrect();
            Assert.Equal(eObjectStatus.Correct, ctrl.ObjectStatus);

            // Removing the first option from the virtual controller is enough for the next pass to
            // put the controller in error, with a reason naming it in quotes.
            Cell.Virtual.RobotWare.Options.RemoveAt(0);
            p.AutoCorrect();
            Assert.Equal(eObjectStatus.Error, ctrl.ObjectStatus);
            Assert.Contains("'Ctrl'", ctrl.StatusErrorReason);
        }

        [Fact]
        public void LayoutsLoadWithTheirItemAreas()
        {
            PPProject p = Cell.New();
            var item = new Item(eItemType.Box);
            p.OtherItems.Add(item, true);
            var pattern = new ContainerPattern();
            var layout = new ContainerLayout();
            layout.ItemAreas.Add(new ItemArea(item, 0));
            pattern.OriginalLayouts.Add(layout, true);
            p.Patterns.Add(pattern, true);
            var dom = new XmlDocument();
            XmlElement root = dom.CreateElement("Project");
            p.Patterns.Save(dom, root);

            var loaded = new ContainerPatternCollection();
            loaded.LoadData(root, p.Items);
            ContainerLayout back = loaded[0].OriginalLayouts[0];
            // The same item object comes back, since LoadData resolves item IDs against p.Items.
            Assert.Same(item, back.ItemAreas.Cast<ItemArea>().Single().Item);
        }

        [Fact]
        public void ClonedLoadBalanceGroupUsesTheClonesAtcGroups()
        {
            Cell.Line();
            var distribution = ((LgJobPosFlowConv)PPProject.Project.Jobs[0].JobFlows[0]).Distribution;
            var atc = new ATCGroup { Id = "atc" };
            atc.WorkAreas.Add(distribution.WorkAreaMap.Keys.Single());
            distribution.ATCGroups.Add(atc);
            var lb = new LoadBalanceGroup { Id = "lb" };
            // The load-balance group holds the ATC group rather than the work area, so groups nest
            // two levels deep.
            lb.WorkAreas.Add(atc);
            distribution.LBGroups.Add(lb);

            // In the clone the load-balance group must point at the clone's ATC group, and that
            // group at the clone's work-area key, not at the originals.
            Distribution clone = distribution.Clone();
            Assert.Same(clone.ATCGroups[0], clone.LBGroups[0].WorkAreas[0]);
            Assert.Same(clone.WorkAreaMap.Keys.Single(), clone.ATCGroups[0].WorkAreas[0]);
        }

        [Fact]
        public void CurrentSystemVersionsGetTheCurrentRobotProgram()
        {
            // The selector built from 7 and 1 must offer this program file as template 0.
            Assert.Equal("PMppa360_IRC5.prg", new RapidTemplateSelector(7, 1).GetActiveTemplate(0).Name);

            // Settings of a version without a template take the source's program when cloned.
            var settings = new RobotProjSettings(0, 0);
            // Settings built with 0 and 0 take the source's program file name when cloned.
            settings.CloneFrom(new RobotProjSettings(7, 1));
            Assert.Equal("PMppa360_IRC5.prg", settings.RapidModule.FileName);
        }
    }
}
