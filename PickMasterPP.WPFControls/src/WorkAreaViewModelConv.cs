/*
 * Conveyor work area view model. The data constructor adds the source type of the referenced
 * conveyor work area, plus the conveyor start option and positions from its conveyor settings.
 */
using PickMasterPP.DataLayer;

namespace PickMasterPP.WPFControls
{
    public class WorkAreaViewModelConv : WorkAreaViewModel
    {
        /// <summary>
        /// Only the getter is overridden, so the property always reads false. Assignments still
        /// reach the base setter but never show.
        /// </summary>
        public override bool SimProdFlowContextMenu {
            get {
                return false;
            }
        }

        public WorkAreaViewModelConv()
        {
        }

        public WorkAreaViewModelConv(LgJobConvWA lgWorkArea)
            : base(lgWorkArea)
        {
            SourceType = lgWorkArea.RefLgConvWA.SourceType;

            CnvStart = lgWorkArea.ConveyorSettings.CnvStartOption;
            Enter = lgWorkArea.ConveyorSettings.Enter;
            Exit = lgWorkArea.ConveyorSettings.Exit;
            ConvStart = lgWorkArea.ConveyorSettings.ConvStart;
            ConvStop = lgWorkArea.ConveyorSettings.ConvStop;
        }

        public WACnvStart CnvStart
        {
            get;
            set;
        }

        public int Enter
        {
            get;
            set;
        }
        public int Exit
        {
            get;
            set;
        }
        public int ConvStart
        {
            get;
            set;
        }
        public int ConvStop
        {
            get;
            set;
        }

        /// <summary>
        /// Copies the base fields, source type, flags and conveyor settings. The robot settings,
        /// Visible and Flow are not carried over, so the copy has 0, false and null for them.
        /// </summary>
        public override WorkAreaViewModel Copy()
        {
            WorkAreaViewModelConv copy = new WorkAreaViewModelConv();
            CopyBase(copy);
            copy.SourceType = SourceType;
            copy.UsedInJob = UsedInJob;
            copy.ItemConfig = ItemConfig;
            copy.CnvStart = CnvStart;
            copy.Enter = Enter;
            copy.Exit = Exit;
            copy.ConvStart = ConvStart;
            copy.ConvStop = ConvStop;
            return copy;
        }
    }
}
