using System;
using System.Windows.Input;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// Komenda widoku wywołująca podaną akcję; dostępność sprawdza podana funkcja (brak funkcji = zawsze dostępna).
    /// </summary>
    public class RelayCommand : ICommand
    {
        private readonly Action execute;
        private readonly Func<bool> canExecute;

        public RelayCommand(Action execute, Func<bool> canExecute = null)
        {
            // A null action is refused here, so Execute never has to check for it.
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        /// <summary>
        /// CanExecute is asked again whenever CommandManager suggests a requery, such as on input
        /// or focus changes. This class has no method of its own to raise the event.
        /// </summary>
        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute();
        }

        public void Execute(object parameter)
        {
            execute();
        }
    }
}
