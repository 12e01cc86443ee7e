/*
 * Base class for position flows, holding their item detection settings and the default-signals
 * flag that the conveyor flow loads and saves.
 */
namespace PickMasterPP.DataLayer
{
    public class LgPosFlowBase : BaseObject
    {
        #region Implementation: Members
        private ItemDetection m_detection;
        private bool m_bUseDefaultSignals;
        #endregion

        #region Interface: Properties
        public ItemDetection Detection
        {
            get { return m_detection; }
            set { m_detection = value; }
        }

        public bool UseDefaultSignals
        {
            get { return m_bUseDefaultSignals; }
            set { m_bUseDefaultSignals = value; }
        }
        #endregion

        public LgPosFlowBase()
        {
        }
    }
}
