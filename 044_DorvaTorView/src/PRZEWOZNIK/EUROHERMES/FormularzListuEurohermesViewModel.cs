/*
 * View model for editing one Eurohermes shipment list in the shared shipment form. It wraps the
 * ListEurohermes passed in and offers fixed choices for contractor type and package type. It
 * adapts the base form's package hooks to a list that holds exactly one package: the count is 1,
 * the weight comes from that package, and the remove and duplicate hooks throw. EurohermesService
 * reads WyswietlonyList and CzyPominiety back after the window closes. The recipient search
 * command fills the list's recipient from the base class's contractor lookup.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Utils;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    public class FormularzListuEurohermesViewModel : View.PRZEWOZNIK.COMON.FormularzListuViewModelBase
    {
        private ObservableCollection<TypPaczkiEurohermes> _dostepneTypyPaczki;
        private ListEurohermes _wyswietlonyList;
        private ObservableCollection<TypKontrahentaEurohermes> _dostepneTypyKontrahenta;
        public FormularzListuEurohermesViewModel(ListEurohermes list, string komunikat, bool czyEdycja, StanPrzygotowaniaListu stan, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
          : base(stan, czyEdycja, komunikat, slownikPaczek, windowService, messageService, wyszukiwarkaKontrahentow)
        {

            // Assigned through the property so that bindings on WyswietlonyList and
            // WyszukajOdbiorce receive a change notice.
            this.WyswietlonyList = list;

            // Only Firma and Osoba are offered as contractor types.
            this.DostepneTypyKontrahenta = new ObservableCollection<TypKontrahentaEurohermes>()
      {
        TypKontrahentaEurohermes.Firma,
        TypKontrahentaEurohermes.Osoba
      };
            this.DostepneTypyPaczki = EnumExtension.GetObservableCollection<TypPaczkiEurohermes>();
        }

        public ObservableCollection<TypPaczkiEurohermes> DostepneTypyPaczki
        {
            get
            {
                return this._dostepneTypyPaczki;
            }
            set
            {
                FormularzListuEurohermesViewModel eurohermesViewModel = this;
                // Assigning the same or an equal collection raises no notice.
                if (object.Equals(this._dostepneTypyPaczki, value))
                    return;
                this._dostepneTypyPaczki = value;
                eurohermesViewModel.OnPropertyChanged(nameof(DostepneTypyPaczki));
            }
        }

        public ListEurohermes WyswietlonyList
        {
            get
            {
                return this._wyswietlonyList;
            }
            set
            {
                FormularzListuEurohermesViewModel eurohermesViewModel = this;
                if (object.Equals(this._wyswietlonyList, value))
                    return;
                this._wyswietlonyList = value;
                // WyszukajOdbiorce is announced too, so a binding re-reads the command, which is a
                // new RelayCommand on every get.
                eurohermesViewModel.OnPropertyChanged(nameof(WyszukajOdbiorce));
                eurohermesViewModel.OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        public ObservableCollection<TypKontrahentaEurohermes> DostepneTypyKontrahenta
        {
            get
            {
                return this._dostepneTypyKontrahenta;
            }
            set
            {
                FormularzListuEurohermesViewModel eurohermesViewModel = this;
                if (object.Equals(this._dostepneTypyKontrahenta, value))
                    return;
                this._dostepneTypyKontrahenta = value;
                eurohermesViewModel.OnPropertyChanged(nameof(DostepneTypyKontrahenta));
            }
        }


        /// <summary>
        /// The base form's remove actions are not allowed for this list. This one and the two below
        /// throw InvalidOperationException, so the single package cannot be removed.
        /// </summary>
        protected override void UsunWszystkiePaczki()
        {
            throw new InvalidOperationException("Nie można usunąć paczek");
        }

        protected override void UsunOstatniaPaczke()
        {
            throw new InvalidOperationException("Nie można usunac paczki");
        }

        protected override void UsunWybranaPaczke()
        {
            throw new InvalidOperationException("Nie można usunąć paczki");
        }



        protected override void DodajPaczkeZOpakowania(List<ModelSTD.OPAKOWANIA.Opakowanie> opakowania)
        {
          
        }

        protected override bool CzyMoznaZatwierdzic()
        {
            return true;
        }

        protected override void Zatwierdzone()
        {
            
        }

        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return true;
        }

        protected override int GetLiczbaPaczek()
        {
            // Fixed at 1 because the list carries one Paczka.
            return 1;
        }

        protected override decimal GetWagaPaczekWKg()
        {
            // Gives zero when Paczka is null.
            return WyswietlonyList.Paczka?.Waga ?? decimal.Zero;
        }

        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
                // A dictionary entry with weight 0 keeps the current weight, while the three
                // dimensions are always overwritten with the entry's values passed through
                // WGoreDoCalkowitej.
                if (wartosc.Waga > decimal.Zero)
                {
                    WyswietlonyList.Paczka.Waga = wartosc.Waga;
                }
                WyswietlonyList.Paczka.Dlugosc = wartosc.Dlugosc.WGoreDoCalkowitej();
                WyswietlonyList.Paczka.Szerokosc = wartosc.Szerokosc.WGoreDoCalkowitej();
                WyswietlonyList.Paczka.Wysokosc = wartosc.Wysokosc.WGoreDoCalkowitej();
        }

        protected override void DuplikujWybranaPodpaczke()
        {
            // Like the remove hooks, this throws, because the form keeps exactly one package.
            throw new NotImplementedException("Może być tylko jedna");
        }

        #region Komendy

        public ICommand WyszukajOdbiorce
        {
            get
            {
                // A new RelayCommand is built on every read, and CanWyszukajOdbiorceExecute always
                // allows it to run.
                return new COMMON.RelayCommand(new Action(this.WyszukajOdbiorceExecute), new Func<bool>(this.CanWyszukajOdbiorceExecute));
            }
        }

        public bool CanWyszukajOdbiorceExecute()
        {
           return true;
        }

        public void WyszukajOdbiorceExecute()
        {
            // The lookup is done for the list's own export method. A null result leaves the
            // current recipient unchanged. Any other result is cast to OdbiorcaEurohermes, which
            // throws if the lookup returns a different type.
            object odbiorca = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (odbiorca != null)
            {
                OdbiorcaEurohermes odbiorcaGls = (OdbiorcaEurohermes)odbiorca;
                WyswietlonyList.Odbiorca = odbiorcaGls;
            }
        }
        #endregion
    }
}
