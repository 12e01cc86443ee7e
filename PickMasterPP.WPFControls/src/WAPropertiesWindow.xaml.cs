/*
 * Edits a work area's follow time, Z offset, vacuum delays and logging switch in a modal window,
 * plus enter, exit, start and stop limits for conveyor work areas. The WAPropertiesViewModel is
 * read from DataContext, which the constructor does not set, so it must be present once
 * InitializeComponent returns. An UpdateDataToControls overload copies a work area in, with IsIxWA
 * recording its kind. After OK, the caller uses the matching UpdateDataFromControls overload to
 * copy the editable fields back. OK_Click checks binding validity and the limit order before
 * closing with a true result.
 */
using PickMasterPP.DataLayer;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PickMasterPP.WPFControls
{
    public partial class WAPropertiesWindow : Window
    {
        public WAPropertiesWindow()
        {
            InitializeComponent();
        }

        public void UpdateDataToControls(WorkAreaViewModelConv waVM)
        {
            WAPropertiesViewModel vm = this.DataContext as WAPropertiesViewModel;
            vm.WaName = waVM.Name;
            vm.IsIxWA = false;
            vm.ConvStartOption = waVM.CnvStart;
            vm.Enter = waVM.Enter;
            vm.Exit = waVM.Exit;
            vm.ConvStart = waVM.ConvStart;
            vm.ConvStop = waVM.ConvStop;
            vm.IsPickWA = waVM.SourceType == WaSourceType.Pick;
            vm.IsPlaceWA = waVM.SourceType == WaSourceType.Place;
            vm.FollowTime = waVM.FollowTime;
            vm.ZOffset = waVM.ZOffset;
            vm.VacActDelay = waVM.VacActDelay;
            vm.VacRevDelay = waVM.VacRevDelay;
            vm.VacOffDelay = waVM.VacOffDelay;
            vm.LogActivate = waVM.LogActivate;
        }

        public void UpdateDataToControls(WorkAreaViewModelIx waVM)
        {
            WAPropertiesViewModel vm = this.DataContext as WAPropertiesViewModel;
            vm.WaName = waVM.Name;
            // Marking the work area as indexed makes OK_Click skip the conveyor limit checks.
            // Those limits are neither loaded nor saved for this kind.
            vm.IsIxWA = true;
            vm.IsPickWA = waVM.SourceType == WaSourceType.Pick;
            vm.IsPlaceWA = waVM.SourceType == WaSourceType.Place;
            vm.FollowTime = waVM.FollowTime;
            vm.ZOffset = waVM.ZOffset;
            vm.VacActDelay = waVM.VacActDelay;
            vm.VacRevDelay = waVM.VacRevDelay;
            vm.VacOffDelay = waVM.VacOffDelay;
            vm.LogActivate = waVM.LogActivate;
        }

        /// <summary>
        /// WaName, IsPickWA and IsPlaceWA are loaded for display only; neither overload writes them
        /// back.
        /// </summary>
        public void UpdateDataFromControls(WorkAreaViewModelConv waVM)
        {
            WAPropertiesViewModel vm = this.DataContext as WAPropertiesViewModel;
            waVM.CnvStart = vm.ConvStartOption;
            waVM.Enter = vm.Enter;
            waVM.Exit = vm.Exit;
            waVM.ConvStart = vm.ConvStart;
            waVM.ConvStop = vm.ConvStop;
            waVM.FollowTime = vm.FollowTime;
            waVM.ZOffset = vm.ZOffset;
            waVM.VacActDelay = vm.VacActDelay;
            waVM.VacRevDelay = vm.VacRevDelay;
            waVM.VacOffDelay = vm.VacOffDelay;
            waVM.LogActivate = vm.LogActivate;
        }

        public void UpdateDataFromControls(WorkAreaViewModelIx waVM)
        {
            WAPropertiesViewModel vm = this.DataContext as WAPropertiesViewModel;
            waVM.FollowTime = vm.FollowTime;
            waVM.ZOffset = vm.ZOffset;
            waVM.VacActDelay = vm.VacActDelay;
            waVM.VacRevDelay = vm.VacRevDelay;
            waVM.VacOffDelay = vm.VacOffDelay;
            waVM.LogActivate = vm.LogActivate;
        }

       


        /// <summary>
        /// Binding validation errors are checked first. The limit ordering checks apply only to
        /// conveyor work areas and depend on the start option: StartCnv requires Enter &lt; Exit,
        /// for example 100 &lt; 500, and StartStop requires Enter &lt; Start &lt; Stop &lt; Exit, for
        /// example 100 &lt; 200 &lt; 300 &lt; 500.
        /// </summary>
        private void OK_Click(object sender, RoutedEventArgs e)
        {
            if (!WPFWindowHelper.IsValid(this))
            {
                MessageBox.Show("One or more values are invalid", "Invalid value", System.Windows.MessageBoxButton.OK);
                return;
            }
            WAPropertiesViewModel vm = this.DataContext as WAPropertiesViewModel;

            // Start options other than StartCnv and StartStop impose no ordering on the limits.
            if (!vm.IsIxWA)
            {
                if (vm.ConvStartOption == WACnvStart.StartCnv)
                {
                    if (vm.Enter >= vm.Exit)
                    {
                        MessageBox.Show("Invalid limits. Rule: Enter < Exit.");
                        return;
                    }
                }
                else if(vm.ConvStartOption == WACnvStart.StartStop)
                {
                    // Each adjacent pair must be strictly increasing, so equal values fail. For
                    // example, Start 300 with Stop 300 is rejected because 300 >= 300.
                    if (vm.Enter >= vm.ConvStart || vm.ConvStart >= vm.ConvStop || vm.ConvStop >= vm.Exit)
                    {
                        MessageBox.Show("Invalid limits. Rule: Enter < Start < Stop < Exit");
                        return;
                    }
                }
            }

            DialogResult = true;
        }

        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        /// <summary>
        /// Selecting the whole text on focus means typing replaces the value instead of inserting
        /// into it.
        /// </summary>
        private void TextBox_GotKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            TextBox txtb = sender as TextBox;
            if (txtb != null)
            {
                txtb.SelectAll();
            }
        }

        private void helpBtn_Click(object sender, RoutedEventArgs e)
        {
            Common.Helper.ShowSpecifiedHelpPage("doc18.html");
        }
    }
}
