#region Using directives
using System.Windows;
using System.Windows.Controls;
#endregion

namespace PickMasterPP.OperatorsPanel
{
  /// <summary>
  /// Interaction logic for OPFlowCtrl.xaml
  /// </summary>
  public partial class OPFlowCtrl
  {
    /// <summary>
    /// View for the product flow tab; its data comes from bindings set elsewhere.
    /// </summary>
    public OPFlowCtrl()
    {
      InitializeComponent();
    }
  }
}
