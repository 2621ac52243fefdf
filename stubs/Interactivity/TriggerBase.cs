// Stand-in for System.Windows.Interactivity (not served by NuGet).
using System.Windows.Markup;

namespace System.Windows.Interactivity
{
    /// <summary>Something that, attached to an element, invokes its Actions when it fires.</summary>
    [ContentProperty("Actions")]
    public abstract class TriggerBase : Freezable
    {
        private static readonly DependencyPropertyKey ActionsPropertyKey =
            DependencyProperty.RegisterReadOnly("Actions", typeof(TriggerActionCollection), typeof(TriggerBase), new FrameworkPropertyMetadata(null));

        public static readonly DependencyProperty ActionsProperty = ActionsPropertyKey.DependencyProperty;

        protected TriggerBase()
        {
            SetValue(ActionsPropertyKey, new TriggerActionCollection());
        }

        public TriggerActionCollection Actions => (TriggerActionCollection)GetValue(ActionsProperty);

        public DependencyObject AssociatedObject { get; private set; }

        public void Attach(DependencyObject dependencyObject)
        {
            AssociatedObject = dependencyObject;
            foreach (TriggerAction akcja in Actions)
                akcja.AssociatedObject = dependencyObject;
            OnAttached();
        }

        public void Detach()
        {
            OnDetaching();
            // Detach here leaves each action's AssociatedObject set. In
            // System.Windows.Interactivity, detaching a trigger also detaches its actions.
            AssociatedObject = null;
        }

        protected virtual void OnAttached()
        {
        }

        protected virtual void OnDetaching()
        {
        }

        protected void InvokeActions(object parameter)
        {
            foreach (TriggerAction akcja in Actions)
                akcja.CallInvoke(parameter);
        }
    }
}
