/*
 * Prepares one UstawieniaOperacjiWydruku object for editing, together with two lists to pick from:
 * the print definitions passed in and the printer names returned by
 * DrukarkiService.GetZainstalowane. After filling the lists, the constructor points the settings'
 * chosen definition at the matching entry of the definitions list. Each property raises
 * PropertyChanged only when given a value that object.Equals treats as new.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using DorvaTor.ModelSTD.MAGAZYN.OPERACJE;
using System.ComponentModel;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Model.WYDRUKI;
using System.Collections.ObjectModel;
using DorvaTor.ModelSTD.WYDRUK_DEFINICJE.MODEL;
using DorvaTor.ModelSTD.MAGAZYN.STANY;
using DorvaTor.ModelSTD.MAGAZYN.KOLUMNY;

namespace DorvaTor.View.MAGAZYN.OPERACJE
{
    public class UstawieniaOperacjiWydrukuViewModel : INotifyPropertyChanged
    {
        private ObservableCollection<string> _DostepneDrukarki;
        public ObservableCollection<string> DostepneDrukarki
        {
            get => _DostepneDrukarki;
            set
            {
                if (Equals(_DostepneDrukarki, value)) return;
                _DostepneDrukarki = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneDrukarki)));
            }
        }

        private ObservableCollection<ReferencjaDefinicjiWydruku> _DostepneDefinicjeWydruku;
        public ObservableCollection<ReferencjaDefinicjiWydruku> DostepneDefinicjeWydruku
        {
            get => _DostepneDefinicjeWydruku;
            set
            {
                if (Equals(_DostepneDefinicjeWydruku, value)) return;
                _DostepneDefinicjeWydruku = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(DostepneDefinicjeWydruku)));
            }
        }

        private UstawieniaOperacjiWydruku _Ustawienia;
        public UstawieniaOperacjiWydruku Ustawienia
        {
            get => _Ustawienia;
            set
            {
                if (Equals(_Ustawienia, value)) return;
                _Ustawienia = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Ustawienia)));
            }
        }


        /// <summary>
        /// ustawienia must not be null, since its GenerowanyWydruk is read below.
        /// </summary>
        public UstawieniaOperacjiWydrukuViewModel(UstawieniaOperacjiWydruku ustawienia, List<ReferencjaDefinicjiWydruku> definicjeWydruku)
        {
          

            this.Ustawienia = ustawienia;

            this.DostepneDefinicjeWydruku
                = definicjeWydruku.ToObservableCollection();

            this.DostepneDrukarki
                = DrukarkiService.GetZainstalowane()
                    .ToObservableCollection();

            // The stored definition is swapped for the list entry with the same IdRaportu, so the
            // setting holds the very object the list holds. Example: with entries of IdRaportu 3
            // and 7, a stored definition with IdRaportu 7 becomes the list's item 7, while one
            // with IdRaportu 5 has no match and FirstOrDefault sets it to null. If several entries
            // share the id, the first is taken.
            if(this.Ustawienia.GenerowanyWydruk != null)
            {
                this.Ustawienia.GenerowanyWydruk = this.DostepneDefinicjeWydruku.FirstOrDefault(x => x.IdRaportu == this.Ustawienia.GenerowanyWydruk.IdRaportu);
                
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
