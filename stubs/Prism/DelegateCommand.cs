// Stand-in for Prism's DelegateCommand (Prism.Core is not served): a command that runs an action.
using System;
using System.Windows.Input;

namespace Prism.Commands
{
    public class DelegateCommand : ICommand
    {
        private readonly Action _executeMethod;

        public DelegateCommand(Action executeMethod) => _executeMethod = executeMethod;

        /// <summary>The command can always run, so this never fires.</summary>
        public event EventHandler CanExecuteChanged { add { } remove { } }

        public bool CanExecute(object parameter) => true;

        public void Execute() => _executeMethod();

        void ICommand.Execute(object parameter) => Execute();
    }
}
