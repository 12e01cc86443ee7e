using System.Windows.Input;
using PickMasterPP.DataLayer;

namespace PickMasterPP.OperatorsPanel.ViewModels
{
    /// <summary>
    /// A conveyor of the running job; start and stop set its simulated conveyor's speed.
    /// </summary>
    public class ConveyorViewModel
    {
        public LgJobConveyor Conveyor { get; set; }
        public string Name { get { return Conveyor.Name; } }

        public ICommand StartCmd { get; set; }
        public ICommand StopCmd { get; set; }

        public ConveyorViewModel(LgJobConveyor conveyor)
        {
            Conveyor = conveyor;
            // The simulated conveyor exists only while the job simulates.
            StartCmd = new DelegateCommand { Do = () => Conveyor.SetVirtualConveyorSpeed(Conveyor.Speed), CanDo = () => Conveyor.VirtualConveyor != null };
            StopCmd = new DelegateCommand { Do = () => Conveyor.SetVirtualConveyorSpeed(0), CanDo = () => Conveyor.VirtualConveyor != null };
        }
    }
}
