using System;
using System.Windows;
using System.Windows.Input;

namespace XmlViewer.ViewModels
{
    // An ICommand implementation that lets you pass in the command logic via a delegate.
    public class ActionCommand : ICommand
    {
        /// <summary>
        /// Invoked on Execute; it always receives null, whatever parameter the binding passes.
        /// </summary>
        private readonly Action<string> commandToExecute;

        public ActionCommand(Action<string> commandToExecute)
        {
            this.commandToExecute = commandToExecute;
        }

        /// <summary>
        /// Always true, so bound menu items are never disabled.
        /// </summary>
        public bool CanExecute(object parameter)
        {
            return true;
        }

        public event EventHandler CanExecuteChanged;

        /// <summary>
        /// The command parameter is ignored.
        /// </summary>
        public void Execute(object parameter)
        {
            commandToExecute(null);
        }
    }
}
