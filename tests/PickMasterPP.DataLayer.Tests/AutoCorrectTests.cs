/*
 * Tests the data layer's consistency passes: AutoCorrect statuses and error texts for a task and
 * its tool, how changing or deleting an item reaches layers, patterns and jobs, which saved parts
 * are dropped on load when what they refer to is gone, and how distribution targets and the
 * load-balance policy survive save, load and export. Each test starts from Cell.Line or Cell.New,
 * so every test builds its project from scratch. Expected error texts come from the data layer's
 * resources, not from literals in the tests.
 */
using System.Collections.Generic;
using System.Linq;
using System.Resources;
using System.Xml;
using DRAVEVIO.Robotics.Math;
using DRAVEVIO.Robotics.RobotStudio.Stations;
using PickMasterPP.Common;
using PickMasterPP.DataLayer;
using Xunit;

namespace PickMasterPP.DataLayer.Tests
{
    /// <summary>Auto-correct statuses, load errors and distributions.</summary>
    public class AutoCorrectTests
    {
        /// <summary>
        /// Resolves resources by base name in the assembly that holds PPProject, so expected texts
        /// follow whatever those resources say.
        /// </summary>
        static readonly ResourceManager Texts = new ResourceManager("PickMasterPP.DataLayer.Properties.Resources", typeof(PPProject).Assembly);

        /// <summary>The line's pattern with one layer stacking a layout of the given items.</summary>
        static ContainerPattern Pattern(params Item[] items)
        {
            // Each item gets an area whose index is its position in the arguments, e.g.
            // Pattern(box, other) gives areas 0 and 1.
            var layout = new ContainerLayout();
            for (int i = 0; i < items.Length; i++)
                layout.ItemAreas.Add(new ItemArea(items[i], i));
            // The first pattern of the project, which after Cell.Line is the Pallet it adds.
            ContainerPattern pattern = PPProject.Project.Patterns[0];
            pattern.OriginalLayouts.Add(layout, true);
            // The layer takes the layout that AddOrReplaceLayout returns, not the one passed in,
            // so it points at the pattern's used layout.
            pattern.AddLayer(new ContainerLayer { Layout = pattern.AddOrReplaceLayout(layout) });
            return pattern;
        }

        [Fact]
        public void RobotWithWorkAreaIsInErrorUntilItsToolIsInTheStation()
        {
            Cell.Line();
            PPProject p = PPProject.Project;
            LgTask task = p.Controllers[0].Tasks[0];
            // The task has a conveyor work area but no tool yet, so the first pass puts it in
            // error with the Tool_IsMissing text.
            p.AutoCorrect();
            Assert.Equal(eObjectStatus.Error, task.ObjectStatus);
            Assert.Equal(Texts.GetString("Tool_IsMissing"), task.StatusErrorReason);

            var gripper = new Part { Name = "Gripper" };
            // The gripper has to be in the station for the tool to count as correct; taking it out
            // again below is what makes the tool fail.
            Helper.AddGCIntoStn(gripper);
            task.Tool = new LgTool(task, 1, 1) { VirtualTool = gripper };
            p.AutoCorrect();
            Assert.Equal(eObjectStatus.Correct, task.ObjectStatus);
            // A correct object carries an empty reason, not null.
            Assert.Equal("", task.StatusErrorReason);
            Assert.Equal(eObjectStatus.Correct, task.Tool.ObjectStatus);

            // Only the part leaves the station, the tool is untouched; the next pass must flag the
            // tool with Tool_NoTool and clear its VirtualTool.
            Helper.GetStation().GraphicComponents.Remove(gripper);
            p.AutoCorrect();
            Assert.Equal(eObjectStatus.Error, task.Tool.ObjectStatus);
            Assert.Equal(Texts.GetString("Tool_NoTool"), task.Tool.StatusErrorReason);
            Assert.Null(task.Tool.VirtualTool);
        }

        [Fact]
        public void ResizedItemRedrawsTheLayersThatStackIt()
        {
            LgJob job = Cell.Line();
            Item box = job.Items[0];
            ContainerPattern pattern = Pattern(box);
            // Copying back an unchanged clone reports Unchanged; after the size changes, the same
            // call reports Succeed.
            Item edited = box.Clone();
            box.CloneFrom(edited);
            Assert.Equal(eAutoCorrectResult.Unchanged, box.AutoCorrectResult);
            edited.Size = new Vector3(0.5, 0.4, 0.3);
            box.CloneFrom(edited);
            Assert.Equal(eAutoCorrectResult.Succeed, box.AutoCorrectResult);

            // The layer is read only after the item collection change is sent, since its Succeed
            // result, GraphicChanged flag and Correct status are checked after that notice.
            PPProject.Project.SendItemCollectionChanged();
            ContainerLayer layer = pattern.Layers[0];
            Assert.Equal(eAutoCorrectResult.Succeed, layer.AutoCorrectResult);
            Assert.True(layer.GraphicChanged);
            Assert.Equal(eObjectStatus.Correct, layer.ObjectStatus);
        }

        [Fact]
        public void DeletedItemLeavesPatternsAndJobs()
        {
            LgJob job = Cell.Line();
            Item box = job.Items[0];
            ContainerPattern pattern = Pattern(box);
            // Removal alone is not enough; the change notice that follows is what must empty the
            // pattern's layers and layouts and the job's items.
            PPProject.Project.OtherItems.Remove(box);
            PPProject.Project.SendItemCollectionChanged();

            Assert.Empty(pattern.Layers);
            Assert.Empty(pattern.UsedLayouts);
            Assert.Empty(pattern.OriginalLayouts);
            Assert.Empty(job.Items);
            // The job's only flow distributed nothing else, so it goes too.
            Assert.Empty(job.JobFlows);
        }

        /// <summary>The line's pattern, with a layout of the box and a second item, saved as the project saves it.</summary>
        static XmlElement SavedPatterns(out Item other)
        {
            LgJob job = Cell.Line();
            other = new Item(eItemType.Box) { Name = "Other" };
            // The second item is added to the project's items so it is saved with an ID; callers
            // can take it out again to make that ID unresolvable at load.
            PPProject.Project.OtherItems.Add(other, true);
            Pattern(job.Items[0], other);
            XmlElement root = new XmlDocument().CreateElement("Project");
            // The root is made by the document but never attached to it; Save gets OwnerDocument
            // to create nodes, and the XPath queries later run on this detached root.
            PPProject.Project.Patterns.Save(root.OwnerDocument, root);
            return root;
        }

        [Fact]
        public void AreasOfAMissingItemAreLeftOutOnLoad()
        {
            XmlElement root = SavedPatterns(out Item other);
            // With Other gone from PPProject.Project.Items, its ItemID cannot be resolved when
            // loading.
            PPProject.Project.OtherItems.Remove(other);
            var loaded = new ContainerPatternCollection();
            loaded.LoadData(root, PPProject.Project.Items);

            ContainerPattern pattern = loaded[0];
            // Both layouts keep only the box's area, and the layer that uses the layout is still
            // loaded.
            Assert.Equal("Box", pattern.OriginalLayouts[0].ItemAreas.Cast<ItemArea>().Single().Item.Name);
            Assert.Equal("Box", pattern.UsedLayouts[0].ItemAreas.Cast<ItemArea>().Single().Item.Name);
            Assert.Single(pattern.Layers);
            // Finds the saved area of the removed item by its ID; loading that area on its own
            // must report MissItem.
            XmlNode area = root.SelectSingleNode("//ItemArea[@ItemID='" + other.ID + "']");
            Assert.Equal(LoadError.MissItem, new ItemArea(null, 0).LoadData(area, PPProject.Project.Items));
        }

        [Fact]
        public void LayerOfAMissingLayoutIsLeftOutOnLoad()
        {
            XmlElement root = SavedPatterns(out _);
            XmlNode layer = root.SelectSingleNode("//Layer");
            // Points the layer at a used-layout ID that no layout has, so the layout still loads
            // but the layer is dropped.
            layer["UsedLayoutID"].InnerText = "gone";
            var loaded = new ContainerPatternCollection();
            loaded.LoadData(root, PPProject.Project.Items);

            Assert.Single(loaded[0].UsedLayouts);
            Assert.Empty(loaded[0].Layers);
            Assert.Equal(LoadError.MissLayout, new ContainerLayer().LoadData(layer, loaded[0].UsedLayouts));
        }

        [Fact]
        public void AcceptedAndRejectedTargetsAndPolicyAreSavedLoadedAndExported()
        {
            LgJob job = Cell.Line();
            var flow = (LgJobPosFlowConv)job.JobFlows[0];
            Item box = job.Items[0];
            // The flow from Cell.Line has exactly one work area; Single fails if that ever
            // changes.
            LgJobWABase wa = flow.Distribution.WorkAreaMap.Keys.Single();
            var lb = new LoadBalanceGroup { Id = "lb", Name = "LB" };
            lb.WorkAreas.Add(wa);
            flow.Distribution.LBGroups.Add(lb);
            flow.Distribution.Policy = LoadBalancePolicy.RunningWa;
            // The box gets two targets: accepted items go to the load-balance group, rejected ones
            // straight to the work area.
            flow.DistributorMap.Add(box, new List<Distributor> {
                new Distributor { Accepted = true, SelectedDistributor = lb },
                new Distributor { Accepted = false, SelectedDistributor = wa } });
            PPProject.Project.Save();
            // Project is set to null before Load so the reads below go through a newly obtained
            // project that is rebuilt from the saved data.
            PPProject.Project = null;
            PPProject.Project.Load();

            LgJob loaded = PPProject.Project.Jobs[0];
            flow = (LgJobPosFlowConv)loaded.JobFlows[0];
            wa = flow.Distribution.WorkAreaMap.Keys.Single();
            Assert.Equal(LoadBalancePolicy.RunningWa, flow.Distribution.Policy);
            // Assert.Same shows the loaded distributors point at the loaded group and work area,
            // not at separate copies.
            Assert.Same(flow.Distribution.LBGroups.Single(), flow.GetAcceptedDistributorFromDistributorMapByItemId(box.ID).SelectedDistributor);
            Assert.Same(wa, flow.Distribution.LBGroups[0].WorkAreas[0]);
            Assert.Same(wa, flow.GetRejectedDistributorFromDistributorMapByItemId(box.ID).SelectedDistributor);
            Assert.True(flow.IsRobotUsed(loaded.JobTasks[0]));

            XmlElement root = new XmlDocument().CreateElement("Project");
            loaded.ExportToPMProject(root.OwnerDocument, root);
            XmlNode source = root.SelectSingleNode("PositionSources/PositionSource");
            // RunningWa is expected to be exported as "2", and the group's members are listed by
            // work-area ID.
            Assert.Equal("2", source.SelectSingleNode("LBList/LBPolicy").InnerText);
            Assert.Equal(wa.ID, source.SelectSingleNode("LBList/LBGroup[@Id='lb']/Id").InnerText);
            // ToDictionary throws on a repeated Level, so this also checks that each level appears
            // once: "2" holds the accepted group, "1" the rejected work area.
            Dictionary<string, string> targets = source.SelectNodes("Distribution/DistributionElement").Cast<XmlNode>()
                .ToDictionary(e => e["Level"].InnerText, e => e["Distributor"].InnerText);
            Assert.Equal("lb", targets["2"]);
            Assert.Equal(wa.ID, targets["1"]);

            // An item mapped to no distributor is saved and loaded back as an empty list.
            flow.DistributorMap.Values.Single().Clear();
            PPProject.Project.Save();
            PPProject.Project = null;
            PPProject.Project.Load();
            Assert.Empty(((LgJobPosFlowConv)PPProject.Project.Jobs[0].JobFlows[0]).DistributorMap.Values.Single());
        }

        [Fact]
        public void WorkAreaTakenOffTheFlowLeavesTheJobsDistribution()
        {
            LgJob job = Cell.Line();
            var flow = (LgJobPosFlowConv)job.JobFlows[0];
            Item box = job.Items[0];
            LgJobWABase wa = flow.Distribution.WorkAreaMap.Keys.Single();
            var atc = new ATCGroup { Id = "atc" };
            atc.WorkAreas.Add(wa);
            flow.Distribution.ATCGroups.Add(atc);
            var lb = new LoadBalanceGroup { Id = "lb" };
            lb.WorkAreas.Add(wa);
            flow.Distribution.LBGroups.Add(lb);
            flow.DistributorMap.Add(box, new List<Distributor> { new Distributor { Accepted = true, SelectedDistributor = wa } });

            LgPosFlowConv lineFlow = PPProject.Project.PosFlowConvs[0];
            // The line flow's only conveyor work area is removed; once the change is sent, that
            // area must leave the job's map, the ATC and LB groups and the distributor map, while
            // the job flow object itself stays.
            lineFlow.ConvWAs.Remove(lineFlow.ConvWAs[0]);
            PPProject.Project.SendConveyorFlowCollectionChanged();

            Assert.Empty(flow.Distribution.WorkAreaMap);
            Assert.Empty(atc.WorkAreas);
            Assert.Empty(lb.WorkAreas);
            Assert.False(flow.DistributorMap.ContainsKey(box));
            Assert.Same(flow, job.JobFlows[0]);
        }

        [Fact]
        public void NewIndexedFlowWithoutDetectionIsChecked()
        {
            // Gives a fresh project before the new flow is checked.
            Cell.New();
            var flow = new LgPosFlowIx();
            flow.AutoCorrect();
            Assert.Equal(eObjectStatus.Correct, flow.ObjectStatus);
        }
    }
}
