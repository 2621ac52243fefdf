// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI.Interactivity), which NuGet does not serve.
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>Something added to an element through Interaction.Behaviors: attached to it while it is there.</summary>
    public abstract class Behavior : DependencyObject
    {
        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject obj)
        {
            AssociatedObject = obj;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }
    }
}
