/*
 * Edits a list of free-text strings. Text typed into WpisanaWartosc is appended by DodajWartosc,
 * and the item selected in WybranaWartosc is taken out by UsunWartosc. Each command getter returns
 * a new RelayCommand, so the setters raise change notifications for the command properties too.
 * That makes bindings fetch a fresh command and re-check whether it can run.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.View.COMMON.BASE;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.View.COMMON;

namespace DorvaTor.View.KONFIGURACJA
{
    public class ZarzadzanieListaWartosciViewModel : UstawieniaViewModelBase
    {
        private string _wpisanaWartosc;
        private ObservableCollection<string> _wyswietloneWartosci;
        private string _wybranaWartosc;

        public ZarzadzanieListaWartosciViewModel(List<string> listaDoEdycji)
        {
            // The view model works on the result of Serializacja.KlonujSerializujac, not on the
            // caller's list itself; a null list gives an empty collection.
            if (listaDoEdycji != null)
            {
                var listaWybranych = Serializacja.KlonujSerializujac(listaDoEdycji);
                WyswietloneWartosci = listaWybranych.ToObservableCollection();
            }
            else
            {
                WyswietloneWartosci = new ObservableCollection<string>();
            }
        }

        public string WpisanaWartosc
        {
            get
            {
                return _wpisanaWartosc;
            }
            set
            {
                if (_wpisanaWartosc == value)
                {
                    return;
                }
                _wpisanaWartosc = value;
                // Notifying DodajWartosc re-evaluates CanDodajWartoscExecute, so the add button
                // follows whether the typed text is blank.
                RaisePropertyChanged(nameof(DodajWartosc));
                RaisePropertyChanged(nameof(WpisanaWartosc));
            }
        }

        public ObservableCollection<string> WyswietloneWartosci
        {
            get
            {
                return _wyswietloneWartosci;
            }
            set
            {
                if (Equals(_wyswietloneWartosci, value))
                {
                    return;
                }
                _wyswietloneWartosci = value;
                RaisePropertyChanged(nameof(DodajWartosc));
                RaisePropertyChanged(nameof(UsunWartosc));
                RaisePropertyChanged(nameof(WyswietloneWartosci));
            }
        }

        public string WybranaWartosc
        {
            get
            {
                return _wybranaWartosc;
            }
            set
            {
                if (_wybranaWartosc == value)
                {
                    return;
                }
                _wybranaWartosc = value;
                RaisePropertyChanged(nameof(UsunWartosc));
                RaisePropertyChanged(nameof(WybranaWartosc));
            }
        }

        public ICommand DodajWartosc
        {
            get { return new RelayCommand(DodajWartoscExecute, CanDodajWartoscExecute); }
        }

        public bool CanDodajWartoscExecute()
        {
            // Null, empty or whitespace-only text cannot be added; any other text can, even if it
            // is already on the list.
            return string.IsNullOrWhiteSpace(WpisanaWartosc) == false;
        }

        public void DodajWartoscExecute()
        {
            // WpisanaWartosc is not cleared after adding, so running the command again adds the
            // same text again.
            WyswietloneWartosci.Add(WpisanaWartosc);
        }

        public ICommand UsunWartosc
        {
            get { return new RelayCommand(UsunWartoscExecute, CanUsunWartoscExecute); }
        }

        public bool CanUsunWartoscExecute()
        {
            return WybranaWartosc != null;
        }

        public void UsunWartoscExecute()
        {
            // ObservableCollection.Remove drops only the first matching entry, so one copy of a
            // duplicated value stays.
            WyswietloneWartosci.Remove(WybranaWartosc);
        }

        /// <summary>
        /// There is no validation before saving; any list content is accepted.
        /// </summary>
        public override bool PrzedZapisem()
        {
            return true;
        }
    }
}
