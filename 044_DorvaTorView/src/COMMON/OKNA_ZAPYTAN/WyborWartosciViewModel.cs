/*
 * Lets the user pick one string from a list in a window whose DataContext is this view model.
 * WybierzWartosc closes the window only once a non-blank value is selected. ZamknijOkno clears the
 * selection to string.Empty and then closes the window, so a blank WybranaWartosc after closing
 * means no choice was made.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Windows.Input;

namespace DorvaTor.View.COMMON.OKNA_ZAPYTAN
{
    public class WyborWartosciViewModel : INotifyPropertyChanged
    {
        ObservableCollection<string> _wartosci;
        string _wybranaWartosc;
        [field:NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        public ObservableCollection<string> Wartosci
        {
            get { return _wartosci; }
            set
            {
                if (Equals(_wartosci, value)) return;
                _wartosci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Wartosci)));
            }
        }
        public string WybranaWartosc
        {
            get { return _wybranaWartosc; }
            set
            {
                // The comparison is ordinal, so values that differ only in letter case count as a
                // change.
                if (string.Equals(_wybranaWartosc, value, StringComparison.Ordinal)) return;
                _wybranaWartosc = value;
                // The getter of WybierzWartosc builds a new RelayCommand, so raising its name
                // makes bindings fetch a fresh command whose CanExecute sees the new selection.
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WybierzWartosc)));
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(WybranaWartosc)));
            }
        }

        public WyborWartosciViewModel(List<string> wartosciDoWyboru)
        {
            Wartosci = new ObservableCollection<string>();
            // The given list is copied item by item; a null list throws.
            foreach (var item in wartosciDoWyboru)
            {
                Wartosci.Add(item);
            }
        }
        public ICommand WybierzWartosc
        {
            get
            {
                return new RelayCommand(WybierzWartoscExecute, CanWybierzWartoscExecute);
            }
        }

        public bool CanWybierzWartoscExecute()
        {
            if (string.IsNullOrWhiteSpace(WybranaWartosc))
                return false;

            return true;
        }

        public void WybierzWartoscExecute()
        {
            var windows = System.Windows.Application.Current.Windows;
            // Closes every open application window bound to this exact instance, which also ends a
            // modal ShowDialog waiting on it.
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext==this)
                    windows[i].Close();
            }
        }
        public ICommand ZamknijOkno => new RelayCommand(ZamknijOknoExecute, CanZamknijOknoVIEWExecute);
        public bool CanZamknijOknoVIEWExecute() { return true; }
        public void ZamknijOknoExecute()
        {
            // The selection is cleared before closing so the caller sees the window as cancelled.
            WybranaWartosc = string.Empty;
            var windows = System.Windows.Application.Current.Windows;
            for (int i = 0; i < windows.Count; i++)
            {
                if (windows[i].DataContext==this)
                    windows[i].Close();
            }
        }
        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Copying the handler to a local first means a subscriber removed between the null
            // check and the call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
