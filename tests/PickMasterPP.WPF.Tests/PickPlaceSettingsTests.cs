using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using PickMasterPP.DataLayer;
using PickMasterPP.WPFControls;
using Xunit;

namespace PickMasterPP.WPF.Tests
{
    /// <summary>The job editor's pick/place settings, built from a job as the editor builds them.</summary>
    public class PickPlaceSettingsTests
    {
        /// <summary>
        /// The box goes to a load balance group of the work area and one bypass share; rejected
        /// boxes bypass.
        /// </summary>
        static PickPlaceSettingsViewModelData Settings(out LgJobWABase wa)
        {
            LgJob job = OperatorsPanelTests.DistributedJob();
            LgJobPosFlowBase flow = job.JobFlows[0];
            Item box = (Item)job.Items[0];
            wa = flow.GetWorkAreas()[0];
            var group = new LoadBalanceGroup { Id = Guid.NewGuid().ToString(), Name = "LB", ByPass = 1 };
            group.WorkAreas.Add(wa);
            flow.Distribution.LBGroups.Add(group);
            flow.Distribution.Policy = LoadBalancePolicy.RunningWa;
            flow.DistributorMap[box] = new List<Distributor> { new Distributor { Accepted = true, SelectedDistributor = group }, new Distributor { ByPass = true } };
            return new PickPlaceSettingsViewModelData(job, box);
        }

        [Fact]
        public void SettingsShowTheFlowsDistributionAndPassChangesOn()
        {
            PickPlaceSettingsViewModelData data = Settings(out LgJobWABase wa);

            PositionFlowViewModel flow = data.ConvFlowCollection.ConvFlows.Single().PositionFlows.Single();
            Assert.Equal("Distributor: LB", flow.DistributorType);
            Assert.Equal("LB", flow.DistributionName);
            Assert.Equal(LoadBalancePolicy.RunningWa, flow.Policy);
            ItemDetectionViewModel detection = flow.ItemDetections.Single();
            Assert.True(detection.Detect);
            WorkAreaViewModel waVM = detection.WorkAreas.Single();
            Assert.True(waVM.UsedInJob);
            // A group distributes the box, so the work area's own tick is locked.
            Assert.False(waVM.ItemConfig);
            var item = (ItemViewModel)data.ItemVMs[flow];
            var group = (LoadBalanceGroupViewModel)item.AcceptedWorkArea.WorkAreas.Single();
            Assert.Equal(new[] { wa.ID, null }, group.WorkAreas.Select(w => w.Id));
            Assert.IsType<ByPassViewModel>(item.RejectedWorkArea.WorkAreas.Single());

            // The job editor writes the settings back into the job when told of a change.
            object changed = null;
            data.ViewModelPropertyChanged += (s, e) => changed = s;
            detection.Detect = false;
            Assert.Same(detection, changed);
        }

        [Fact]
        public void DistributionIsEditedOnCopiesAndARemovedGroupLeavesTheItem()
        {
            PickPlaceSettingsViewModelData data = Settings(out LgJobWABase wa);
            var item = (ItemViewModel)data.ItemVMs.Values.Single();

            // As the item distribution dialog does: the groups are copied and the item is copied onto them.
            var groups = new ObservableCollection<LoadBalanceGroupViewModel>(item.LBGroups.Select(g => g.Copy()));
            ItemViewModel copy = item.Copy(new ObservableCollection<ATCGroupViewModel>(), groups);
            Assert.Same(groups[0], copy.AcceptedWorkArea.WorkAreas.Single());
            // The load balance tab removes a group by announcing its removal.
            groups[0].FireObjectRemoved(groups[0]);

            Assert.Empty(copy.AcceptedWorkArea.WorkAreas);
            Assert.Single(item.AcceptedWorkArea.WorkAreas);
        }
    }
}
