/*
 * Wraps an Action and a Func<bool> as a WPF ICommand. The owner calls RaiseCanDoChanged after the
 * state that CanDo reads has changed, so that bound controls query CanExecute again.
 */
using System;
using System.Windows.Input;

namespace PickMasterPP.OperatorsPanel
{
    public class DelegateCommand : ICommand
    {
        public  Action Do { private get; set; }
        public Func<bool> CanDo { private get; set; }

        public bool CanExecute(object parameter)
        {
            // A command with no CanDo set always reports itself as executable.
            return CanDo == null || CanDo();        
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            if (Do != null)
            {
                Do();
            }
        }

        public void RaiseCanDoChanged()
        {
            EventHandler h = CanExecuteChanged;
            if (h != null)
            {
                h(this, new EventArgs());
            }
        }
    }
}
