/*
 * Drives the correction form that the Świat Przesyłek export opens after a failed API save. The
 * edited list is held in WyswietlonyList, which the export loop reads back after the dialog
 * closes. Confirming the form clears CzyPominiety, so that loop sends the list again. When the
 * list uses a designated operator, operators for the recipient's country are fetched from the
 * injected IOperatorzySwiataPrzesylek, both at construction and through the PobierzOperatorow
 * command. Package data comes from the list's single Paczka, and a recipient chosen through the
 * base class search replaces Odbiorca.
 */
using DorvaTor.ModelSTD.LOGER;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using DevExpress.Xpf.Core;
using DorvaTor.External.SwiatPrzesylek;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK;
using DorvaTor.Model.PRZEWOZNIK.SWIAT_PRZESYLEK.ENUMS;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.Utils;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.COMMON;
using DorvaTor.View.PRZEWOZNIK.COMON;

namespace DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL
{
    /// <inheritdoc cref="FormularzListuViewModelBase" />
    /// <summary>
    ///     Klasa logiki formularza Świat Przesyłek
    /// </summary>
    public class
        FormularzListuSwiatPrzesylekViewModel : FormularzListuViewModelBase
    {
        /// <summary>
        /// Operator source; in the export flow this is the same API service that saved the list.
        /// </summary>
        private readonly IOperatorzySwiataPrzesylek _operatorzy;
        private ListSwiatPrzesylek _wyswietlonyList;
        private ObservableCollection<OperatorSp> _dostepneOperatorzy;
        private ObservableCollection<RodzajPodjeciaSwiatPrzesylek> _dostepneSposobyPodjecia;

        /// <inheritdoc />
        /// <summary>
        ///     Tworzy obiekt klasy <see cref="T:DorvaTor.View.PRZEWOZNIK.SWIAT_PRZESYLEK.VIEWMODEL.FormularzListuSwiatPrzesylekViewModel" />
        /// </summary>
        /// <param name="list">Listy do wyświetlenia</param>
        /// <param name="czyPodglad">Czy wyświetlanie do edycji</param>
        /// <param name="komunikaty"></param>
        /// <param name="paczki">Historia paczek</param>
        /// <param name="operatorzy"></param>
        /// <param name="stan"></param>
        /// <param name="windowService">Inferjfejs do obsługi okien podglądowych</param>
        /// <param name="messageService">Interfejsy do wyśietlania komunikatów</param>
        /// <param name="wyszukiwarkaKontrahentow">Wyszukiwarka kontrahentów</param>
        public FormularzListuSwiatPrzesylekViewModel(ListSwiatPrzesylek list,
            bool czyPodglad, string komunikaty,
            IHistoriaSlownikPaczek paczki, IOperatorzySwiataPrzesylek operatorzy,
            StanPrzygotowaniaListu stan, IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow) : base(stan, !czyPodglad, komunikaty, paczki,
            windowService, messageService, wyszukiwarkaKontrahentow)
        {
            // Empty collections are set first, so bindings and the Any() check below never see
            // null, even if operator loading is skipped or fails.
            Inicjalizacja();
            // This must be assigned before PobierzOperatorowExecute below, which calls it.
            _operatorzy = operatorzy;

            WyswietlonyList = list;
            // Pickup methods are built from the RodzajPodjeciaSwiatPrzesylek enum, replacing the
            // empty collection.
            DostepneSposobyPodjecia = EnumExtension.GetObservableCollection<RodzajPodjeciaSwiatPrzesylek>();

            // Operators load only for a designated-operator list whose recipient country code has
            // two letters. A failed load is logged and reported, and the collection stays empty.
            if (CanPobierzOperatorowExecute()) PobierzOperatorowExecute();
            if (WyswietlonyList.CzyWyznaczanyOperator)
            {
                // A stored operator is swapped for the loaded instance with the same Id, so the
                // selection matches an item in DostepnieOperatorzy. For example, a stored Id 7
                // that is missing from the loaded list becomes null. A null operator or an Id of 0
                // skips this step.
                if (WyswietlonyList.UslugiNonRouting?.Operator?.Id > 0 && DostepnieOperatorzy.Any())
                {
                    WyswietlonyList.UslugiNonRouting.Operator = DostepnieOperatorzy.FirstOrDefault(x =>
                        x.Id == WyswietlonyList.UslugiNonRouting.Operator.Id);
                }
            }
        }

        private void Inicjalizacja()
        {
            DostepnieOperatorzy = new ObservableCollection<OperatorSp>();
            DostepneSposobyPodjecia = new ObservableCollection<RodzajPodjeciaSwiatPrzesylek>();
        }

        /// <summary>
        ///     Wyswietlony list
        /// </summary>
        public ListSwiatPrzesylek WyswietlonyList
        {
            get { return _wyswietlonyList; }
            set
            {
                // Assigning the same list raises no notifications.
                if (Equals(_wyswietlonyList, value))
                {
                    return;
                }

                _wyswietlonyList = value;
                // The command properties create a new RelayCommand on each read. Raising their
                // change makes bindings fetch commands that check against the new list.
                OnPropertyChanged(nameof(PobierzOperatorow));
                OnPropertyChanged(nameof(WyszukajOdbiorce));

                OnPropertyChanged(nameof(WyswietlonyList));
            }
        }

        /// <summary>
        ///     Dostępni operatorzy
        /// </summary>
        public ObservableCollection<OperatorSp> DostepnieOperatorzy
        {
            get { return _dostepneOperatorzy; }
            set
            {
                if (Equals(_dostepneOperatorzy, value))
                {
                    return;
                }

                _dostepneOperatorzy = value;
                OnPropertyChanged(nameof(DostepnieOperatorzy));
            }
        }

        /// <summary>
        /// Dostępne sposoby podjęcia
        /// </summary>
        public ObservableCollection<RodzajPodjeciaSwiatPrzesylek> DostepneSposobyPodjecia
        {
            get { return _dostepneSposobyPodjecia; }
            set
            {
                if (Equals(_dostepneSposobyPodjecia, value))
                {
                    return;
                }

                _dostepneSposobyPodjecia = value;
                OnPropertyChanged(nameof(DostepneSposobyPodjecia));
            }
        }
        
        /// <summary>
        ///     Komenda pobierania operatorów
        /// </summary>
        public ICommand PobierzOperatorow => new RelayCommand(PobierzOperatorowExecute, CanPobierzOperatorowExecute);

        /// <summary>
        ///     Metoda sprawdza warunki wymagane do wykonania komendy
        ///     <see cref="PobierzOperatorowExecute" />
        /// </summary>
        /// <returns></returns>
        public bool CanPobierzOperatorowExecute()
        {
            // Example: with a designated operator, "DE" passes while "DEU" or a blank code fails;
            // without a designated operator this always returns false.
            if (WyswietlonyList != null && WyswietlonyList.CzyWyznaczanyOperator)
            {
                if (!string.IsNullOrWhiteSpace(WyswietlonyList?.Odbiorca?.KodKraju))
                {
                    return WyswietlonyList.Odbiorca.KodKraju.Length == 2;
                }
            }

            return false;
        }

        /// <summary>
        ///     Metoda pobiera dostępnych operatorów dla kraju odbiorcy
        /// </summary>
        public void PobierzOperatorowExecute()
        {
            try
            {
                // Every returned item must be an OperatorSp, or Cast throws. Like a service error
                // or a missing recipient, that lands in the catch and keeps the previous
                // collection.
                DostepnieOperatorzy =
                    _operatorzy.PobierzOperatorow(WyswietlonyList.Odbiorca.KodKraju).Cast<OperatorSp>()
                        .ToObservableCollection();
            }
            catch (Exception e)
            {
                Loger.Instance.ZalogujBlad(e);
                DXMessageBox.Show("Nie udało się pobrać operatorów" + Environment.NewLine + e.Message,
                    "Pobieranie operatorów", MessageBoxButton.OK, MessageBoxImage.Hand);
            }
        }

        /// <inheritdoc />
        protected override void UsunWszystkiePaczki()
        {
        }

        /// <inheritdoc />
        protected override void UsunOstatniaPaczke()
        {
        }

        /// <inheritdoc />
        protected override void UsunWybranaPaczke()
        {
        }

        /// <inheritdoc />
        protected override void DodajPaczkeZOpakowania(
            System.Collections.Generic.List<ModelSTD.OPAKOWANIA.Opakowanie> opakowania)
        {
        }

        /// <inheritdoc />
        protected override bool CzyMoznaZatwierdzic()
        {
            // Confirmation is not gated here; checking happens when the export loop calls the API
            // again.
            return true;
        }

        /// <inheritdoc />
        protected override void Zatwierdzone()
        {
            // Clearing CzyPominiety keeps the export loop running, so the edited list is sent
            // again.
            CzyPominiety = false;
        }

        /// <inheritdoc />
        protected override bool SprawdzCzyWybranoPodpaczke()
        {
            return true;
        }

        /// <inheritdoc />
        protected override int GetLiczbaPaczek()
        {
            // A null list counts as zero packages.
            return WyswietlonyList?.GetLiczbaPodpaczek() ?? 0;
        }

        /// <inheritdoc />
        protected override decimal GetWagaPaczekWKg()
        {
            // A null list gives a weight of zero.
            return WyswietlonyList?.Paczka.Waga ?? decimal.Zero;
        }

        /// <inheritdoc />
        protected override void NadpiszPaczkeZeSlwonika(WartoscSlownikaPaczek wartosc)
        {
            // A dictionary entry with zero weight keeps the current weight: a current 5 kg stays 5
            // with an entry weight of 0, but becomes 2.5 with an entry weight of 2.5. Dimensions
            // are always overwritten after passing through Zaokraglanie.WGoreDoCalkowitej.
            if (wartosc.Waga > decimal.Zero)
            {
                WyswietlonyList.Paczka.Waga = wartosc.Waga;
            }

            WyswietlonyList.Paczka.Dlugosc =
                Zaokraglanie.WGoreDoCalkowitej(wartosc.Dlugosc);
            WyswietlonyList.Paczka.Szerokosc =
                Zaokraglanie.WGoreDoCalkowitej(wartosc.Szerokosc);
            WyswietlonyList.Paczka.Wysokosc =
                Zaokraglanie.WGoreDoCalkowitej(wartosc.Wysokosc);
        }

        /// <inheritdoc />
        protected override void DuplikujWybranaPodpaczke()
        {
        }

        /// <summary>
        ///     Komenda odpowiada za wyszukanie odbiorcy
        /// </summary>
        public ICommand WyszukajOdbiorce => new RelayCommand(WyszukajOdbiorceExecute, CanWyszukajOdbiorceExecute);

        /// <summary>
        ///     Można wyszukać odbiorcę
        /// </summary>
        /// <returns>Wartość logiczna</returns>
        public bool CanWyszukajOdbiorceExecute()
        {
            return true;
        }

        /// <summary>
        ///     Wyszukuje odbiorcę
        /// </summary>
        public void WyszukajOdbiorceExecute()
        {
            // The search uses the list's export method, and a null result leaves the recipient
            // unchanged.
            var odb = WyszukajKontrahenta(WyswietlonyList.MetodaEksportu);
            if (odb != null)
            {
                // The found contractor must be an AdresSwiatPrzesylek, or the cast throws
                // InvalidCastException. Operators are not reloaded here for the new recipient.
                var adres = (AdresSwiatPrzesylek) odb;
                WyswietlonyList.Odbiorca = adres;
            }
        }
    }
}
