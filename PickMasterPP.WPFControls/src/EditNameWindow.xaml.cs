/*
 * Dialog for entering or editing a single name, with Input and WindowTitle as the bound values;
 * only Input raises PropertyChanged. The text box gets focus on construction, and the mouse and
 * focus handlers make every way of entering the box select its whole text. OK and Cancel set
 * DialogResult to true or false.
 */
using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace PickMasterPP.WPFControls
{
    /// <summary>
    /// Interaction logic for EditNameWindow.xaml
    /// </summary>
    public partial class EditNameWindow : Window, INotifyPropertyChanged
    {
        private string _windowTitle;
        public string WindowTitle
        {
            get { return _windowTitle; }
            set { _windowTitle = value; }
        }
        private string _input;
        public string Input
        {
            get { return _input; }
            set {
                _input = value;
                NotifyPropertyChanged("Input");
                    }
        }

        public EditNameWindow()
        {
            InitializeComponent();
            // Focus is requested after InitializeComponent, once tbInput exists.
            this.tbInput.Focus();
        }


        /// <summary>
        /// Select all text on focused, needed for all doubleclick, clickfocus, tab etc
        /// </summary>
        private void SelectAllText(object sender, RoutedEventArgs e)
        {
            TextBox text = sender as TextBox;
            if (text != null)
                text.SelectAll();
        }

        /// <summary>
        /// If not focused, ignore mouse events and transfer focus to control 
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void SelectivelyIgnoreMouseButton(object sender, MouseButtonEventArgs e)
        {
            TextBox textBox = sender as TextBox;
            if ((textBox != null) && (!textBox.IsKeyboardFocusWithin))
            {
                // Swallowing the first click keeps it from placing the caret and undoing the
                // select-all that the focus change triggers.
                e.Handled = true;
                textBox.Focus();
            }
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult closes a window shown with ShowDialog and makes ShowDialog
            // return this value.
            DialogResult = true;
            return;
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            return;
        }

        public event PropertyChangedEventHandler PropertyChanged;
        
        private void NotifyPropertyChanged(String info)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(info));
            }
        }
    }
}
