#region Using directives

using System.Windows.Controls;

#endregion

namespace PickMasterPP.OperatorsPanel
{
  /// <summary>
  /// Interaction logic for OPJobCtrl.xaml
  /// </summary>
  public partial class OPJobCtrl : UserControl
  {
    /// <summary>
    /// View for the job tab; its data comes from bindings set elsewhere.
    /// </summary>
    public OPJobCtrl()
    {
      InitializeComponent();
    }
  }
}
