// Stand-in for MEFedMVVM's DelegateCommand<T> (MEFedMVVM is not served by NuGet): a command that runs
// the delegate it was made with.
using System;
using System.Windows.Input;

namespace MEFedMVVM.Common
{
    public class DelegateCommand<T> : ICommand
    {
        private readonly Action<T> _execute;

        public DelegateCommand(Action<T> execute)
        {
            _execute = execute;
        }

        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter)
        {
            return true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }
    }
}
