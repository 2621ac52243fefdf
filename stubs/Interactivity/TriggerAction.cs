// Stand-in for System.Windows.Interactivity (not served by NuGet).
namespace System.Windows.Interactivity
{
    /// <summary>What a trigger does when it fires.</summary>
    public abstract class TriggerAction : Freezable
    {
        public DependencyObject AssociatedObject { get; internal set; }

        internal void CallInvoke(object parameter)
        {
            Invoke(parameter);
        }

        protected abstract void Invoke(object parameter);
    }
}
