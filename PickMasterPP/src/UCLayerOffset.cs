/*
 * Asks for one layer offset in millimetres. Hosted in FrmBase, which calls UpdateDataFromControls
 * on OK; OffsetValue then holds the entered value.
 */
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCLayerOffset : UCBase
    {
        private double _offsetValue;

        /// <summary>
        /// Offset in millimetres, as entered; the caller converts it to metres.
        /// </summary>
        public double OffsetValue
        {
            get { return _offsetValue; }
        }

        public UCLayerOffset()
        {
            InitializeComponent();
            _lbOffset.Text = Resources.ContainerPattern_ListLayerOffsetName;
        }

        public override void UpdateDataFromControls()
        {
            base.UpdateDataFromControls();
            _offsetValue = (double)_numOffset.Value;
        }
    }
}
