// Stands in for the maker's GeneralUI library, which can't be had.
using System;
using System.Windows.Input;

namespace GeneralUI.cls
{
    public class GeneralCommand : ICommand
    {
        private readonly Action<object> action;

        public GeneralCommand(Action<object> action)
        {
            this.action = action;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            action(parameter);
        }
    }
}
