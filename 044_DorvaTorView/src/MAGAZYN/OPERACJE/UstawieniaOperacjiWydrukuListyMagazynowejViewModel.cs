/*
 * Wraps one UstawieniaOperacjiWydrukuListyMagazynowej object for data binding and offers a fixed
 * choice of four context names from TabMag. The constructor stores the settings and builds the
 * list. Both properties raise PropertyChanged only when set to a value that object.Equals finds
 * different from the current one.
 */
using System.ComponentModel;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;
using System.Windows.Controls;
using System.Windows;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public class UstawieniaOperacjiWydrukuListyMagazynowejViewModel : INotifyPropertyChanged
    {
        private UstawieniaOperacjiWydrukuListyMagazynowej _Ustawienia;
        public UstawieniaOperacjiWydrukuListyMagazynowej Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }

        private ObservableCollection<string> _DostepneKonteksty;
        public ObservableCollection<string> DostepneKonteksty
        {
            get => _DostepneKonteksty;
            set
            {
                if (Equals(_DostepneKonteksty, value)) return;
                _DostepneKonteksty = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneKonteksty)));
            }
        }

        public UstawieniaOperacjiWydrukuListyMagazynowejViewModel(UstawieniaOperacjiWydrukuListyMagazynowej ustawienia)
        {
            this.Ustawienia = ustawienia;

            // The list holds the same four TabMag constants in this order, whatever the settings
            // hold. It does not check or change which context the settings already name.
            this.DostepneKonteksty = new ObservableCollection<string>()
            {
                TabMag.POZYCJE,
                TabMag.POZYCJE_POLACZONE,
                TabMag.POZYCJE_ZDEKOMPLETOWANE,
                TabMag.POZYCJE_ZDEKOMPLETOWANE_POLACZONE
            };
        }





        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Copying the event to a local first means that a handler removed on another thread
        /// between the null check and the call cannot cause a NullReferenceException.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }

}
