/*
 * Serves the add and edit dialog for one postal code exclusion range. It exposes the value being
 * edited, the countries sorted by code and the list of code check operations for selection. The
 * view model that opens the dialog reads WyswietlonaWartosc back after the dialog closes.
 */
using DevExpress.Mvvm;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.SLOWNIKI.VIEWMODEL
{
    public class WartoscSlownikaWykluczenKodowPocztowychViewModel : UstawieniaViewModelBase
    {
        private WartoscSlownikaWykluczenKodowPocztowych _wyswietlonaWartosc;
        private System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.Kraj> _dostepneKraje;
        private System.Collections.ObjectModel.ObservableCollection<RodzajOperacjiPrzyWeryfikacjiKodu> _dostepneOperacje;

        public WartoscSlownikaWykluczenKodowPocztowychViewModel(WartoscSlownikaWykluczenKodowPocztowych wartosc, List<ModelSTD.SLOWNIKI.Kraj> aktywneKraje)
        {
            WyswietlonaWartosc = wartosc;
            // The caller passes only active countries; they are ordered by Kod for display.
            DostepneKraje = aktywneKraje.OrderBy(x => x.Kod).ToObservableCollection();
            // The operations come from the RodzajOperacjiPrzyWeryfikacjiKodu enum via
            // EnumExtension.GetObservableCollection.
            DostepneOperacje = EnumExtension.GetObservableCollection<RodzajOperacjiPrzyWeryfikacjiKodu>();

        }

        public WartoscSlownikaWykluczenKodowPocztowych WyswietlonaWartosc
        {
            get
            {
                return _wyswietlonaWartosc;
            }
            set
            {
                if (object.Equals(_wyswietlonaWartosc, value)) return;
                _wyswietlonaWartosc = value;
                OnPropertyChanged(nameof(WyswietlonaWartosc));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<ModelSTD.SLOWNIKI.Kraj> DostepneKraje
        {
            get => _dostepneKraje;
            set
            {
                if (Equals(_dostepneKraje, value)) return;
                _dostepneKraje = value;
                OnPropertyChanged(nameof(DostepneKraje));
            }
        }

        public System.Collections.ObjectModel.ObservableCollection<RodzajOperacjiPrzyWeryfikacjiKodu> DostepneOperacje
        {
            get => _dostepneOperacje;
            set
            {
                if (Equals(_dostepneOperacje, value)) return;
                _dostepneOperacje = value;
                OnPropertyChanged(nameof(DostepneOperacje));
            }
        }

        /// <summary>
        /// Performs no checks and always returns true; the view model that opened this dialog
        /// writes the value to the dictionary.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
