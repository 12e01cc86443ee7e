/*
 * Gives access to the operators panel control's view model, which lives as the resource keyed
 * "ViewModel"; a failed lookup is logged and returns null.
 */
using PickMasterPP.Common;
using System.Windows.Controls;

namespace PickMasterPP.OperatorsPanel
{
    public partial class OperatorsPanelCtrl : UserControl
    {
        public OperatorsPanelCtrl()
        {
            InitializeComponent();
        }
        public OperatorsPanelViewModel GetViewModel()
        {
            try
            {
                return (OperatorsPanelViewModel)this.FindResource("ViewModel");
            }
            catch (System.Exception ex)
            { 
                Helper.OutputLogDebug(ex); return null;
            }
        }
    }
}
