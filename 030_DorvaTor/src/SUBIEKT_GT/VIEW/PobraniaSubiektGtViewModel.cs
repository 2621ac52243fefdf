/*
 * Lists settlement records read from Subiekt GT for a date range and an optional warehouse, joins
 * each record with shipment data found in history by its commercial or source document ID, and
 * settles chosen records as bank payments through the Sfera service. The constructor tests the
 * connection and loads bank accounts and warehouses only when the test succeeds; otherwise those
 * two collections stay null. PobierzRozrachunkiExecute rebuilds the displayed list and clears the
 * selections. The single-record and bulk commands all go through Rozlicz, which picks the amount
 * and the permission check from the record's status. Every settlement reads
 * WybranyRachunekBankowy.Id, so a bank account has to be selected before any settle command runs.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.UZYTKOWNICY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.INTERFEJSY.POBRANIA;
using DorvaTor.SUBIEKT_GT.MODEL.POBRANIA;
using DorvaTor.View;
using DorvaTor.View.COMMON;
using DorvaTor.View.COMMON.BASE;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows;
using System.Windows.Input;


namespace DorvaTor.SUBIEKT_GT.VIEW
{
    public class PobraniaSubiektGtViewModel : PanelBaseViewModel
    {
        /// <summary>
        /// _subiekt is used for reading (connection test, bank accounts, warehouses, records,
        /// database ID), _sfera only for posting the settlement, and _historia for shipment data
        /// and their payments.
        /// </summary>
        private ISubiektGtRozliczanieRozrachunkow _subiekt;
        private ISferaGtRozliczanieRozrachunkow _sfera;
        private IMessageBoxService _messageService;
        private IWindowService _windowService;        
        private IHistoriaDaneDoRozliczeniaPobrania _historia;

        public PobraniaSubiektGtViewModel(IWindowService windowService, IMessageBoxService messageService, ISubiektGtRozliczanieRozrachunkow subiekt, ISferaGtRozliczanieRozrachunkow sfera, IHistoriaDaneDoRozliczeniaPobrania historia)
        {
            _messageService = messageService;
            _windowService = windowService;
            _subiekt = subiekt;
            _sfera = sfera;
            _historia = historia;

            // Both collections are created before the connection test, so they exist even when the
            // connection fails and nothing is loaded.
            WyswietloneRozrachunki = new ObservableCollection<RozrachunekDoRozliczeniaSubiektGt>();
            WybraneRozrachunki = new ObservableCollection<RozrachunekDoRozliczeniaSubiektGt>();

            Boolean czyJestPolaczenie;

            // An exception from the connection test is logged and treated like a failed test, so
            // the constructor always finishes and the message box is shown instead.
            try
            {
                czyJestPolaczenie = _subiekt.TestujPolaczenie();
            }
            catch (Exception ex)
            {
                Loger.Instance.ZalogujBlad(ex);
                czyJestPolaczenie = false;
            }

            if (czyJestPolaczenie)
            {
                DostepneRachunkiBankowe = _subiekt.PobierzRachunkiBankowe().ToObservableCollection();
                // Preselects the first bank account; if Subiekt returns no accounts,
                // FirstOrDefault leaves it null.
                WybranyRachunekBankowy = DostepneRachunkiBankowe.FirstOrDefault();

                DostepneMagazyny = _subiekt.GetMagazyny2().ToObservableCollection();
            }
            else
            {
                _messageService.Show("Brak połączenia z Subiektem GT. Sprawdź konfigurację w zakładce SUBIEKT GT i zrestartuj program.", "Połączenie",
                   MessageBoxButton.OK, MessageBoxImage.Hand);
            }

            // Default search range is the last thirty days up to today; going through the
            // properties raises their change notifications.
            DataOd = DateTime.Today.AddDays(-30);
            DataDo = DateTime.Today;
        }                

        DateTime _dataOd;
        public DateTime DataOd
        {
            get { return _dataOd; }
            set
            {
                // The equality guard skips notifications when the same date is assigned again.
                // PobierzRozrachunki is also notified, so bindings re-read the command property,
                // which returns a new RelayCommand.
                if (DateTime.Equals(_dataOd, value))
                    return;

                _dataOd = value;

                OnPropertyChanged(nameof(DataOd), nameof(PobierzRozrachunki));
            }
        }

        DateTime _dataDo;
        public DateTime DataDo
        {
            get { return _dataDo; }
            set
            {
                if (DateTime.Equals(_dataDo, value))
                    return;

                _dataDo = value;
                OnPropertyChanged(nameof(DataDo), nameof(PobierzRozrachunki));
            }
        }

        ObservableCollection<MagazynSubiektGt> _dostepneMagazyny;
        public ObservableCollection<MagazynSubiektGt> DostepneMagazyny
        {
            get { return _dostepneMagazyny; }
            set
            {
                if (object.Equals(_dostepneMagazyny, value))
                    return;

                _dostepneMagazyny = value;
                OnPropertyChanged(nameof(DostepneMagazyny));
            }
        }

        MagazynSubiektGt _wybranyMagazyn;
        public MagazynSubiektGt WybranyMagazyn
        {
            get { return _wybranyMagazyn; }
            set
            {
                // Leaving WybranyMagazyn null means PobierzRozrachunkiExecute sends no warehouse
                // filter.
                if (object.Equals(_wybranyMagazyn, value))
                    return;

                _wybranyMagazyn = value;
                OnPropertyChanged(nameof(WybranyMagazyn), nameof(PobierzRozrachunki));
            }
        }

        ObservableCollection<RozrachunekDoRozliczeniaSubiektGt> _wyswietloneRozrachunki;
        public ObservableCollection<RozrachunekDoRozliczeniaSubiektGt> WyswietloneRozrachunki
        {
            get { return _wyswietloneRozrachunki; }
            set
            {
                if (object.Equals(_wyswietloneRozrachunki, value))
                    return;

                _wyswietloneRozrachunki = value;
                OnPropertyChanged(nameof(WyswietloneRozrachunki), nameof(PobierzRozrachunki));
            }
        }

        ObservableCollection<RozrachunekDoRozliczeniaSubiektGt> _wybraneRozrachunki;
        public ObservableCollection<RozrachunekDoRozliczeniaSubiektGt> WybraneRozrachunki
        {
            get { return _wybraneRozrachunki; }
            set
            {
                // The bulk command's availability is re-checked only when this property gets a new
                // collection instance, not when items are added to or removed from the current
                // one.
                if (object.Equals(_wybraneRozrachunki, value))
                    return;

                _wybraneRozrachunki = value;
                OnPropertyChanged(nameof(WybraneRozrachunki), nameof(RozliczRozrachunkiZbiorczo));
            }
        }

        RozrachunekDoRozliczeniaSubiektGt _wybranyRozrachunek;
        public RozrachunekDoRozliczeniaSubiektGt WybranyRozrachunek
        {
            get { return _wybranyRozrachunek; }
            set
            {
                if (object.Equals(_wybranyRozrachunek, value))
                    return;

                _wybranyRozrachunek = value;
                // Choosing a record notifies the three single-record commands so their CanExecute
                // checks run against the new selection.
                OnPropertyChanged(nameof(WybranyRozrachunek), nameof(RozliczRozrachunek), nameof(RozliczRozrachunekCzesciowo), nameof(RozliczRozrachunekNieRozliczony));
            }
        }
		
		ObservableCollection<DaneRozliczeniaPrzesylki> _wyswietlonePrzesylki;
        public ObservableCollection<DaneRozliczeniaPrzesylki> WyswietlonePrzesylki
        {
            get { return _wyswietlonePrzesylki; }
            set
            {
                if (object.Equals(_wyswietlonePrzesylki, value))
                    return;

                _wyswietlonePrzesylki = value;
                OnPropertyChanged(nameof(WyswietlonePrzesylki));
            }
        }

        DaneRozliczeniaPrzesylki _wybranaPrzesylka;
        public DaneRozliczeniaPrzesylki WybranaPrzesylka
        {
            get { return _wybranaPrzesylka; }
            set
            {
                if (object.Equals(_wybranaPrzesylka, value))
                    return;

                _wybranaPrzesylka = value;
                OnPropertyChanged(nameof(WybranaPrzesylka));
            }
        }

        ObservableCollection<RachunekBankowySubiektGt> _dostepneRachunkiBankowe;
        public ObservableCollection<RachunekBankowySubiektGt> DostepneRachunkiBankowe
        {
            get { return _dostepneRachunkiBankowe; }
            set
            {
                if (object.Equals(_dostepneRachunkiBankowe, value))
                    return;

                _dostepneRachunkiBankowe = value;
                OnPropertyChanged(nameof(DostepneRachunkiBankowe));
            }
        }

        RachunekBankowySubiektGt _wybranyRachunekBankowy;
        public RachunekBankowySubiektGt WybranyRachunekBankowy
        {
            get { return _wybranyRachunekBankowy; }
            set
            {
                if (object.Equals(_wybranyRachunekBankowy, value))
                    return;

                _wybranyRachunekBankowy = value;
                OnPropertyChanged(nameof(WybranyRachunekBankowy), nameof(RozliczRozrachunek), nameof(RozliczRozrachunekCzesciowo), nameof(RozliczRozrachunekNieRozliczony), nameof(RozliczRozrachunkiZbiorczo));
            }
        }

        /// <summary>
        /// Copies the selected record's matched shipments for display; with no selection it does
        /// nothing and the previous list stays shown.
        /// </summary>
        public void WyswietlPrzesylki()
        {
            if (WybranyRozrachunek != null)
            {
                WyswietlonePrzesylki = WybranyRozrachunek.ListyDlaDokumentow.ToObservableCollection();
            }
        }

        public ICommand PobierzRozrachunki
        {
            get
            {
                // Always executable; each read of the property creates a fresh command object.
                return new RelayCommand(PobierzRozrachunkiExecute, () => true);
            }
        }

        /// <summary>
        /// Clears the bulk selection and the current record first, so no settle command acts on
        /// records from the previous search. Then it reads records, collects their document IDs,
        /// queries history once for all of them and matches the shipments to each record locally.
        /// </summary>
        public void PobierzRozrachunkiExecute()
        {
            WybraneRozrachunki = new ObservableCollection<RozrachunekDoRozliczeniaSubiektGt>();
            WybranyRozrachunek = null;

            var parametry = new ParametryWyszukiwaniaRozrachunku();

            if (WybranyMagazyn != null)
                parametry.IdMagazynu = WybranyMagazyn.Id;

            var wyniki = _subiekt.PobierzRozrachunki(DataOd, DataDo, parametry);

            var idBazy = _subiekt.GetBazaDanych();

            // Lista ID dokumentów do odczytu listów przewozowych
            var listyID = new List<string>();

            // IDs of zero or less are dropped, so a record without a commercial or source document
            // adds nothing to the history query.
            var idHandlowych = wyniki.Where(x => x.IdDokumentuHandlowego > 0).Select(x => x.IdDokumentuHandlowego.ToString()).ToList();
            var idZrodlowych = wyniki.Where(x => x.IdDokumentuZrodlowego > 0).Select(x => x.IdDokumentuZrodlowego.ToString()).ToList();

            // Nie powinno tu być duplikatów. ale dla pewności
            listyID.AddRange(idHandlowych);
            listyID.AddRange(idZrodlowych);
            // Distinct keeps an ID shared by two records from being sent twice, e.g. IDs "5", "7",
            // "5" become "5", "7".
            listyID = listyID.Distinct().ToList();

            var listy = _historia.GetDaneRozliczenia(idBazy, listyID);

            WyswietloneRozrachunki = new ObservableCollection<RozrachunekDoRozliczeniaSubiektGt>();

            foreach (var rozrachunek in wyniki)
            {
                var rozDoRoz = new RozrachunekDoRozliczeniaSubiektGt();
                rozDoRoz.Rozrachunek = rozrachunek;
                // A shipment belongs to a record when it is linked to either its commercial or its
                // source document, so one shipment can appear under several records.
                rozDoRoz.ListyDlaDokumentow = listy.Where(x => x.CzyPowiazanyZ(rozrachunek.IdDokumentuHandlowego) || x.CzyPowiazanyZ(rozrachunek.IdDokumentuZrodlowego)).ToList();				
				
                if (rozDoRoz.ListyDlaDokumentow == null)
                    rozDoRoz.ListyDlaDokumentow = new List<DaneRozliczeniaPrzesylki>();

                // Przelicz is called only after ListyDlaDokumentow is assigned, so whatever it
                // derives sees the matched shipments.
                rozDoRoz.Przelicz();

                WyswietloneRozrachunki.Add(rozDoRoz);
            }
        }

        public ICommand RozliczRozrachunek
        {
            get
            {
                return new RelayCommand(RozliczRozrachunekExecute, CanRozliczRozrachunekExecute);
            }
        }

        public bool CanRozliczRozrachunekExecute()
        {
            // Full settlement is offered only for records whose status is DoRozliczenia.
            return WybranyRozrachunek != null && WybranyRozrachunek.Status == StatusRozliczeniaPobraniaSubiektGt.DoRozliczenia;
        }



        public void RozliczRozrachunekExecute()
        {
            Rozlicz(WybranyRozrachunek);
        }
        
        public ICommand RozliczRozrachunekCzesciowo
        {
            get
            {
                return new RelayCommand(RozliczRozrachunekCzesciowoExecute, CanRozliczRozrachunekCzesciowoExecute);
            }
        }

        public bool CanRozliczRozrachunekCzesciowoExecute()
        {
            // Partial settlement needs status Rozbieznosc plus a positive value and a positive
            // payment sum; Rozlicz then settles the payment sum.
            return WybranyRozrachunek != null && WybranyRozrachunek.Rozrachunek.Wartosc > 0 && WybranyRozrachunek.SumaWplat > 0 && WybranyRozrachunek.Status == StatusRozliczeniaPobraniaSubiektGt.Rozbieznosc;
        }

        public void RozliczRozrachunekCzesciowoExecute()
        {
            Rozlicz(WybranyRozrachunek);
        }

        public ICommand RozliczRozrachunekNieRozliczony
        {
            get
            {
                return new RelayCommand(RozliczRozrachunekNieRozliczonyExecute, CanRozliczRozrachunekNieRozliczonyExecute);
            }
        }

        public bool CanRozliczRozrachunekNieRozliczonyExecute()
        {
            // This check does not look at the status, but Rozlicz does: a record with value 100,
            // payments 0 and status DoRozliczenia is settled with amount 0 through the first
            // branch, and with status Rozliczone it throws.
            return WybranyRozrachunek != null && WybranyRozrachunek.Rozrachunek.Wartosc > 0 && WybranyRozrachunek.SumaWplat == 0;
        }

        public void RozliczRozrachunekNieRozliczonyExecute()
        {
            Rozlicz(WybranyRozrachunek);
        }

        public ICommand RozliczRozrachunkiZbiorczo
        {
            get
            {
                return new RelayCommand(RozliczRozrachunkiZbiorczoExecute, CanRozliczRozrachunkiZbiorczoExecute);
            }
        }

        public bool CanRozliczRozrachunkiZbiorczoExecute()
        {
            return WybraneRozrachunki != null && WybraneRozrachunki.Any();
        }

        public void RozliczRozrachunkiZbiorczoExecute()
        {
            // The bulk permission is checked before anything else; the per-record permissions are
            // checked again inside Rozlicz for each item.
            KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieZbiorcze);

            var razem = WybraneRozrachunki.Count;

            // Statuses other than these three are not counted, so the three numbers can add up to
            // less than the total shown.
            var doRoz = WybraneRozrachunki.Count(x => x.Status == StatusRozliczeniaPobraniaSubiektGt.DoRozliczenia);
            var rozbiez = WybraneRozrachunki.Count(x => x.Status == StatusRozliczeniaPobraniaSubiektGt.Rozbieznosc);
            var rozl = WybraneRozrachunki.Count(x => x.Status == StatusRozliczeniaPobraniaSubiektGt.Rozliczone);

            var txt = new StringBuilder();
            txt.AppendLine($"Chcesz uruchomić rozliczenie zbiorcze dla {razem} pozycji:");
            txt.AppendLine($"Do rozliczenia = {doRoz}");
            txt.AppendLine($"Rozbieżność = {rozbiez}");
            txt.AppendLine($"Rozliczone = {rozl}");
            txt.AppendLine($"Czy chcesz kontynuować?");

            if (_messageService.Show(txt.ToString(), "Rozliczenie zbiorcze", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
                return;

            // Already settled records are skipped. An exception from Rozlicz for any other item
            // ends the loop, and the items before it stay settled.
            foreach (var roz in WybraneRozrachunki)
            {
                if (roz.Status == StatusRozliczeniaPobraniaSubiektGt.Rozliczone)
                    continue;

                Rozlicz(roz);
            }
        }


        /// <summary>
        /// Chooses the amount and the required permission from the status. Example with value 100:
        /// DoRozliczenia and payments 100 settles 100; Rozbieznosc and payments 80 settles 80;
        /// Rozbieznosc and payments 0 settles the full 100. Rozbieznosc with payments equal to the
        /// value, or with value 0, falls to the exception.
        /// </summary>
        public void Rozlicz(RozrachunekDoRozliczeniaSubiektGt rozrachunek)
        {
            decimal kwotaDoRozliczenia;

            if (rozrachunek.Status == StatusRozliczeniaPobraniaSubiektGt.DoRozliczenia)
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieRozliczonejCalkowicie);

                kwotaDoRozliczenia = rozrachunek.SumaWplat;
            }
            else if (rozrachunek.Status == StatusRozliczeniaPobraniaSubiektGt.Rozbieznosc && rozrachunek.Rozrachunek.Wartosc > 0 && rozrachunek.SumaWplat > 0 && rozrachunek.SumaWplat != rozrachunek.Rozrachunek.Wartosc)
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieRozliczonejCzesciowo);

                kwotaDoRozliczenia = rozrachunek.SumaWplat;
            }
            else if (rozrachunek.Status == StatusRozliczeniaPobraniaSubiektGt.Rozbieznosc && rozrachunek.Rozrachunek.Wartosc > 0 && rozrachunek.SumaWplat == 0)
            {
                KontrolaUprawnieniaUzytkownika.Kontroluj(FunkcjaAplikacji.SubiektGtPobraniaRozliczenieNieRozliczonej);

                kwotaDoRozliczenia = rozrachunek.Rozrachunek.Wartosc;
            }
            else
            {
                throw new InvalidOperationException("Nieznany stan rozrachunku - rozlcizenie nie jest możliwe");
            }

            // Shipment IDs are deduplicated because the same shipment can be matched twice; when
            // there are none, the history query is skipped and an empty list yields today's date.
            var idListow = rozrachunek.ListyDlaDokumentow.Select(x => x.ID).Distinct().ToList();
            var wplatyDlaListow = idListow.Count > 0 ? _historia.PobierzWplatyPobraniaDlaListu(idListow) : new List<Model.POBRANIA.WplataPobrania>();
            var dataWplaty = WyznaczDate(wplatyDlaListow);

            // The settlement is posted with the Subiekt record ID, the selected bank account, the
            // amount chosen above and the payment date.
            _sfera.RozliczRozrachunekWplataBankowa(rozrachunek.Rozrachunek.Id, WybranyRachunekBankowy.Id, kwotaDoRozliczenia, dataWplaty);                        
        }

        /// <summary>
        /// Returns the latest DataWplaty among the payments, e.g. payments dated three days ago and
        /// yesterday give yesterday; with null or no payments it returns today.
        /// </summary>
        private DateTime WyznaczDate(List<Model.POBRANIA.WplataPobrania> wplatyDlaListow)
        {
            if (wplatyDlaListow == null || !wplatyDlaListow.Any())
                return DateTime.Today;

            return wplatyDlaListow
                .OrderByDescending(x => x.DataWplaty)
                .FirstOrDefault().DataWplaty;
        }

   }
}
