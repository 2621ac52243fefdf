/*
 * Backs the form for editing a DHL return waybill. The constructor shows the given list and copies
 * its sub-parcels into an observable collection that the grid edits. Those edits reach the list
 * only when Zatwierdzone writes the collection back and clears CzyPominiety. Actions on the
 * selected row read WybranaPodpaczka, and the sender search replaces the list's Nadawca. Every
 * property setter ignores a value equal to the current one, so no notification fires for it.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using DorvaTor.View.COMMON.HELPERS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL
{
    public class FormularzListuZwrotnegoDhlViewModel : FormularzListuViewModelBase
    {
        #region PROIWATNE POLA

        private ListZwrotnyDhl _wyswietlonyList;
        /// <summary>
        /// Working copy for the grid; additions and removals here do not touch the list's Podpaczki
        /// until Zatwierdzone.
        /// </summary>
        private ObservableCollection<PodpaczkaDhl24> _wyswietlonePodpaczki;
        private PodpaczkaDhl24 _wybranaPodpaczka;
        private ObservableCollection<TypUslugiZwrotuDhl> _typyUslugi;
        private ObservableCollection<TypPaczkiDhl24> _typyPaczek;

        #endregion

        #region KONSTRUKTORY

        /// <summary>
        /// The form is editable when czyPodglad is false. Messages and the package dictionary feed
        /// the base class's dictionary-based package actions.
        /// </summary>
        public FormularzListuZwrotnegoDhlViewModel(ListZwrotnyDhl list, bool czyPodglad, string komunikaty, IHistoriaSlownikPaczek paczki, StanPrzygotowaniaListu stan,
            IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, !czyPodglad, komunikaty, paczki,
                windowService, messageService, wyszukiwarkaKontrahentow)
        {
            Stan = stan;
            CzyTrybEdycji = !czyPodglad;
            Komunikaty = komunikaty;
            _slownikPaczek = paczki;

            WyswietlonyList = list;
            // A new collection is built from list.Podpaczki, so replacing items here leaves the
            // list's own collection unchanged. A null Podpaczki makes the constructor throw.
            WyswietlonePodpaczki = new ObservableCollection<PodpaczkaDhl24>(list.Podpaczki);
            // Only these two service types are offered for a return, while package types come from
            // the whole TypPaczkiDhl24 enum via EnumExtension.
            TypyUslugi = new ObservableCollection<TypUslugiZwrotuDhl>()
            {
                 TypUslugiZwrotuDhl.Krajowa,
                 TypUslugiZwrotuDhl.Connect
            };
            TypyPaczek = EnumExtension.GetObservableCollection<TypPaczkiDhl24>();

        }
        #endregion

        #region PROPERTIES

        public ListZwrotnyDhl WyswietlonyList
        {
            get { return _wyswietlonyList; }
            set
            {
                if (Equals(_wyswietlonyList, value)) return;
                _wyswietlonyList = value;
                // WyszukajNadawce hands out a new RelayCommand on each read. Raising its change
                // makes bound controls fetch a fresh command whenever the shown list is replaced.
                OnPropertyChanged(nameof(WyszukajNadawce));
                OnPropertyChanged();
            }
        }

        public ObservableCollection<PodpaczkaDhl24> WyswietlonePodpaczki
        {
            get { return _wyswietlonePodpaczki; }
            set
            {
                if (Equals(_wyswietlonePodpaczki, value)) return;
                _wyswietlonePodpaczki = value;
                OnPropertyChanged();
            }
        }

        public PodpaczkaDhl24 WybranaPodpaczka
        {
            get { return _wybranaPodpaczka; }
            set
            {
                if (Equals(_wybranaPodpaczka, value)) return;
                _wybranaPodpaczka = value;
                OnPropertyChanged();
            }
        }



        public ObservableCollection<TypUslugiZwrotuDhl> TypyUslugi
        {
            get { return _typyUslugi; }
            set
            {
                if (Equals(_typyUslugi, value)) return;
                _typyUslugi = value;
                OnPropertyChanged();
            }
        }

        public ObservableCollection<TypPaczkiDhl24> TypyPaczek
        {
            get { return _typyPaczek; }
            set
            {
                if (Equals(_typyPaczek, value)) return;
                _typyPaczek = value;
                OnPropertyChanged();
            }
        }

        #endregion

        #region OVERRIDES

        protected override void UsunWszystkiePaczki()
        {
            throw new NotImplementedException();
        }

        protected override void UsunOstatniaPaczke()
        {
            throw new NotImplementedException();
        }

        protected override void UsunWybranaPaczke()
        {
            throw new NotImplementedException();
        }

        protected override void DodajPaczkeZOpakowania(List<Opakowanie> opakowania)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Always true, so nothing in this view model blocks confirmation.
        /// </summary>
        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        /// <summary>
        /// ToList stores a snapshot of the grid's rows at confirmation. Clearing CzyPominiety tells
        /// the caller the form was confirmed rather than skipped.
        /// </summary>
        protected override void Zatwierdzone()
        {
            WyswietlonyList.Podpaczki = WyswietlonePodpaczki.ToList();
            CzyPominiety = false;
        }

        /// <summary>
        /// NadpiszPaczkeZeSlwonika and DuplikujWybranaPodpaczke read WybranaPodpaczka without their
        /// own null check, so they depend on a selected row.
        /// </summary>
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return WybranaPodpaczka != null;
        }

        protected override int GetLiczbaPaczek()
        {
            throw new NotImplementedException();
        }

        protected override decimal GetWagaPaczekWKg()
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// Weight and the three dimensions are taken from the dictionary entry, each passed through
        /// Zaokraglanie.WGoreDoCalkowitej. Type, count and the non-standard flag keep their values.
        /// </summary>
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            WybranaPodpaczka.Waga = Zaokraglanie.WGoreDoCalkowitej(wartosc.Waga);
            WybranaPodpaczka.Dlugosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WybranaPodpaczka.Szerokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WybranaPodpaczka.Wysokosc = Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        /// <summary>
        /// Copies type, weight, non-standard flag, three dimensions and count into a new sub-parcel
        /// appended at the end of the grid. The selection stays on the original row.
        /// </summary>
        protected override void DuplikujWybranaPodpaczke()
        {
            var nowaPaczka = new PodpaczkaDhl24();
            nowaPaczka.Typ = WybranaPodpaczka.Typ;
            nowaPaczka.Waga = WybranaPodpaczka.Waga;
            nowaPaczka.CzyNiestandard = WybranaPodpaczka.CzyNiestandard;
            nowaPaczka.Dlugosc = WybranaPodpaczka.Dlugosc;
            nowaPaczka.Szerokosc = WybranaPodpaczka.Szerokosc;
            nowaPaczka.Wysokosc = WybranaPodpaczka.Wysokosc;
            nowaPaczka.Liczba = WybranaPodpaczka.Liczba;
            WyswietlonePodpaczki.Add(nowaPaczka);
        }
        #endregion

        #region SHARE COMANDS
        public ICommand WyszukajNadawce
        {
            get { return new RelayCommand(WyszukajNadawceExecute, CanWyszukajNadawceExecute); }
        }

        public bool CanWyszukajNadawceExecute()
        {
            return true;
        }

        public void WyszukajNadawceExecute()
        {
            // The search is scoped by the list's export method. A null result, when nothing was
            // chosen, leaves the sender unchanged.
            var kontrachent = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (kontrachent != null)
            {
                // A direct cast, so a contractor of another type throws InvalidCastException
                // instead of being ignored.
                var kontrachentDhl = (KontrahentDhl24)kontrachent;
                WyswietlonyList.Nadawca = kontrachentDhl;
            }
        }

        #endregion
    }
}
