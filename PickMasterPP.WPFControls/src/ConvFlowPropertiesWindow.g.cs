namespace PickMasterPP.WPFControls {
    
    
    public partial class ConvFlowPropertiesWindow : System.Windows.Window {
        
        public ConvFlowPropertiesWindow()
        {
            InitializeComponent();
        }

        public void UpdateDataToControls(PositionFlowViewModelConv flow)
        {
            (this.DataContext as ConvFlowPropertiesViewModel).TrigDistance = flow.TrigDistance;
            (this.DataContext as ConvFlowPropertiesViewModel).PosFilterDistance = flow.PosFilterDistance;
        }

        public void UpdateDataFromControls(PositionFlowViewModelConv flow)
        {
            flow.TrigDistance = (this.DataContext as ConvFlowPropertiesViewModel).TrigDistance;
            flow.PosFilterDistance = (this.DataContext as ConvFlowPropertiesViewModel).PosFilterDistance;
        }

        private void OK_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            if (!WPFWindowHelper.IsValid(this))
            {
                System.Windows.MessageBox.Show("One or more values are invalid", "Invalid value", System.Windows.MessageBoxButton.OK);
                return;
            }
            DialogResult = true;
        }

        private void Cancel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void TextBox_GotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.TextBox tb = sender as System.Windows.Controls.TextBox;
            if (tb != null)
                tb.SelectAll();
        }
    }

    internal class ConvFlowPropertiesViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private int m_trigDistance;

        private int m_posFilterDistance;

        public int TrigDistance
        {
            get
            {
                return m_trigDistance;
            }

            set
            {
                m_trigDistance = value;
                NotifyPropertyChanged("TrigDistance");
            }
        }

        public int PosFilterDistance
        {
            get
            {
                return m_posFilterDistance;
            }

            set
            {
                m_posFilterDistance = value;
                NotifyPropertyChanged("PosFilterDistance");
            }
        }

        private void NotifyPropertyChanged(string info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(info));
            }
        }
    }
}
