using System;
using System.Windows.Input;

namespace DorvaTor.View.COMMON
{
    /// <summary>
    /// Komenda widoku z parametrem typu T (CommandParameter); dostępność sprawdza podana funkcja (brak funkcji = zawsze dostępna).
    /// </summary>
    public class RelayCommand<T> : ICommand
    {
        private readonly Action<T> execute;
        private readonly Func<T, bool> canExecute;

        public RelayCommand(Action<T> execute, Func<T, bool> canExecute = null)
        {
            this.execute = execute ?? throw new ArgumentNullException(nameof(execute));
            this.canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }

        public bool CanExecute(object parameter)
        {
            return canExecute == null || canExecute(Parametr(parameter));
        }

        public void Execute(object parameter)
        {
            execute(Parametr(parameter));
        }

        private static T Parametr(object parameter)
        {
            // A null CommandParameter becomes default(T), because unboxing null into a value type
            // would throw. A parameter of any other type still throws InvalidCastException in both
            // CanExecute and Execute.
            return parameter == null ? default(T) : (T)parameter;
        }
    }
}
