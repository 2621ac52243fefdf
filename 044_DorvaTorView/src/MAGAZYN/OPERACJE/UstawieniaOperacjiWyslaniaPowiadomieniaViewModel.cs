/*
 * Wraps one UstawieniaOperacjiWyslaniaPowiadomienia object for data binding and builds the list of
 * InformacjaOKonfiguracji entries that can be chosen for it. The constructor copies the passed
 * entries into a new collection behind one default-constructed entry. Both properties raise
 * PropertyChanged only for a value that object.Equals finds different.
 */
using DorvaTor.Model.POWIADOMIENIA;
using DorvaTor.ModelSTD.POWIADOMIENIA;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public class UstawieniaOperacjiWyslaniaPowiadomieniaViewModel : INotifyPropertyChanged
    {

        private UstawieniaOperacjiWyslaniaPowiadomienia _Ustawienia;
        public UstawieniaOperacjiWyslaniaPowiadomienia Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        private ObservableCollection<InformacjaOKonfiguracji> _DostepnePowiadomienia;
        public ObservableCollection<InformacjaOKonfiguracji> DostepnePowiadomienia
        {
            get => _DostepnePowiadomienia;
            set
            {
                if (Equals(_DostepnePowiadomienia, value)) return;
                _DostepnePowiadomienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepnePowiadomienia)));
            }
        }


        /// <summary>
        /// dostepnePowiadomienia must not be null, or the foreach below throws. The list itself is
        /// not kept, only its items.
        /// </summary>
        public UstawieniaOperacjiWyslaniaPowiadomieniaViewModel(UstawieniaOperacjiWyslaniaPowiadomienia ustawienia, List<InformacjaOKonfiguracji> dostepnePowiadomienia)
        {
            this.Ustawienia = ustawienia;

            this.DostepnePowiadomienia = new ObservableCollection<InformacjaOKonfiguracji>();

            // This blank entry always sits at index 0, ahead of the passed items, so the
            // collection holds one more entry than the input: three items give four, and an empty
            // list gives just the blank one.
            this.DostepnePowiadomienia.Add(
                new InformacjaOKonfiguracji());

            foreach (InformacjaOKonfiguracji dostepnePowiadomienie in dostepnePowiadomienia)
            {
                this.DostepnePowiadomienia.Add(dostepnePowiadomienie);
            }

        }


        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }
}
