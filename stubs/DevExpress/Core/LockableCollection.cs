// Stand-in for the DevExpress WPF controls (DevExpress.Xpf.Core), which NuGet does not serve.
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Windows;

namespace DevExpress.Xpf.Core
{
    /// <summary>An observable collection whose change notices can be held back between BeginUpdate and EndUpdate (one Reset notice at the end).</summary>
    public class LockableCollection<T> : ObservableCollection<T>
    {
        private int _blokada;
        private bool _zmieniona;

        public void BeginUpdate()
        {
            _blokada++;
        }

        public void EndUpdate()
        {
            if (_blokada > 0 && --_blokada == 0 && _zmieniona)
            {
                _zmieniona = false;
                base.OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            }
        }

        protected override void OnCollectionChanged(NotifyCollectionChangedEventArgs e)
        {
            if (_blokada > 0)
                _zmieniona = true;
            else
                base.OnCollectionChanged(e);
        }
    }
}
