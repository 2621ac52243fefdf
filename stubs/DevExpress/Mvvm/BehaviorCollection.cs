// Stand-in for the DevExpress WPF controls (DevExpress.Mvvm.UI.Interactivity), which NuGet does not serve.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;

namespace DevExpress.Mvvm.UI.Interactivity
{
    /// <summary>The behaviors of one element: each is attached to it when added and detached when removed.</summary>
    public class BehaviorCollection : ObservableCollection<Behavior>
    {
        private readonly DependencyObject _element;

        public BehaviorCollection(DependencyObject element)
        {
            _element = element;
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            base.OnCollectionChanged(e);
            if (e.OldItems != null)
                foreach (Behavior zachowanie in e.OldItems)
                    zachowanie.Detach();
            if (e.NewItems != null)
                foreach (Behavior zachowanie in e.NewItems)
                    zachowanie.Attach(_element);
        }
    }
}
