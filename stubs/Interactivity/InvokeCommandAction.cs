// Stand-in for System.Windows.Interactivity (not served by NuGet).
using System.Windows.Input;

namespace System.Windows.Interactivity
{
    /// <summary>Executes Command with CommandParameter, when the command can execute.</summary>
    public class InvokeCommandAction : TriggerAction
    {
        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register("Command", typeof(ICommand), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register("CommandParameter", typeof(object), typeof(InvokeCommandAction), new PropertyMetadata(null));

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        /// <summary>
        /// Unlike the library's action, there is no CommandName lookup, and the command runs even
        /// when no associated object is set.
        /// </summary>
        protected override void Invoke(object parameter)
        {
            ICommand polecenie = Command;
            if (polecenie != null && polecenie.CanExecute(CommandParameter))
                polecenie.Execute(CommandParameter);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new InvokeCommandAction();
        }
    }
}
