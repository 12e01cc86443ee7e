namespace PickMasterPP.WPFControls {
    
    
    public partial class ConveyorPropertiesWindow : System.Windows.Window {
        
        public ConveyorPropertiesWindow()
        {
            InitializeComponent();
        }

        public void UpdateDataToControls(ConveyorViewModel convVM)
        {
            (this.DataContext as ConveyorPropertiesViewModel).Speed = convVM.Speed;
            (this.DataContext as ConveyorPropertiesViewModel).Acc = convVM.Acc;
            (this.DataContext as ConveyorPropertiesViewModel).Dec = convVM.Dec;
        }

        public void UpdateDataFromControls(ConveyorViewModel convVM)
        {
            convVM.Speed = (this.DataContext as ConveyorPropertiesViewModel).Speed;
            convVM.Acc = (this.DataContext as ConveyorPropertiesViewModel).Acc;
            convVM.Dec = (this.DataContext as ConveyorPropertiesViewModel).Dec;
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

        private void textbox_GotKeyboardFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            System.Windows.Controls.TextBox tb = sender as System.Windows.Controls.TextBox;
            if (tb != null)
                tb.SelectAll();
        }
    }

    internal class ConveyorPropertiesViewModel : System.ComponentModel.INotifyPropertyChanged
    {
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        private int m_speed;

        private double m_acc;

        private double m_dec;

        public int Speed
        {
            get
            {
                return m_speed;
            }

            set
            {
                m_speed = value;
                NotifyPropertyChanged("Speed");
            }
        }

        public double Acc
        {
            get
            {
                return m_acc;
            }

            set
            {
                m_acc = value;
                NotifyPropertyChanged("Acc");
            }
        }

        public double Dec
        {
            get
            {
                return m_dec;
            }

            set
            {
                m_dec = value;
                NotifyPropertyChanged("Dec");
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
