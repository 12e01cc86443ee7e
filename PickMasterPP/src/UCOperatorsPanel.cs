/*
 * The operator panel in the right tool window: hosts the operators-panel WPF control in an
 * ElementHost, as UCJobManager hosts its settings control. The WPF control's view model listens to
 * the simulator and the project while it lives, so the control is created when the panel is
 * activated and dropped, with its handlers removed, when the panel is deactivated.
 */
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using PickMasterPP.OperatorsPanel;
using PickMasterPP.Properties;

namespace PickMasterPP.UI
{
    public partial class UCOperatorsPanel : UCBase
    {
        /// <summary>
        /// The ElementHost holding the WPF control; null while the panel is deactivated.
        /// </summary>
        private Control _operatorsPanelCtrlHost;

        public UCOperatorsPanel()
        {
            InitializeComponent();
            ControlHeaderText = Resources.OperatorsPanel_Title;
            HelpTopic = "doc20.html";
        }

        /// <summary>
        /// The host activates the panel again each time its window is shown, so the WPF control is
        /// only created when there is none.
        /// </summary>
        public override void ActivateControl()
        {
            base.ActivateControl();
            if (_operatorsPanelCtrlHost == null)
            {
                _operatorsPanelCtrlHost = CreateHostedControl();
                Controls.Add(_operatorsPanelCtrlHost);
            }
        }

        public override void DeactivateControl()
        {
            base.DeactivateControl();
            if (_operatorsPanelCtrlHost != null)
            {
                Controls.Remove(_operatorsPanelCtrlHost);
                ReleaseHostedControl(_operatorsPanelCtrlHost);
                _operatorsPanelCtrlHost = null;
            }
        }

        private static Control CreateHostedControl()
        {
            ElementHost host = new ElementHost();
            host.Dock = DockStyle.Fill;
            host.Child = new OperatorsPanelCtrl();
            return host;
        }

        /// <summary>
        /// Removes the view model's simulator and project handlers and frees the host.
        /// </summary>
        private static void ReleaseHostedControl(Control hostControl)
        {
            ElementHost host = (ElementHost)hostControl;
            OperatorsPanelCtrl ctrl = host.Child as OperatorsPanelCtrl;
            if (ctrl != null)
            {
                OperatorsPanelViewModel viewModel = ctrl.GetViewModel();
                if (viewModel != null)
                {
                    viewModel.RemoveEventHandlers();
                }
            }
            host.Child = null;
            host.Dispose();
        }
    }
}
