// Stand-in for System.Windows.Interactivity (not served by NuGet).
using System.Collections.Specialized;

namespace System.Windows.Interactivity
{
    /// <summary>
    /// The triggers of one element: each is attached to it when added and detached when removed. A
    /// Freezable collection, so that bindings inside the triggers reach the element's DataContext.
    /// </summary>
    public class TriggerCollection : FreezableCollection<TriggerBase>
    {
        private readonly DependencyObject _element;

        internal TriggerCollection(DependencyObject element)
        {
            _element = element;
            ((INotifyCollectionChanged)this).CollectionChanged += OnCollectionChanged;
        }

        private void OnCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.OldItems != null)
                foreach (TriggerBase wyzwalacz in e.OldItems)
                    wyzwalacz.Detach();
            if (e.NewItems != null)
                foreach (TriggerBase wyzwalacz in e.NewItems)
                    wyzwalacz.Attach(_element);
        }

        protected override Freezable CreateInstanceCore()
        {
            return new TriggerCollection(_element);
        }
    }
}
