/*
 * Saves a shipment record through the carrier API client and retries through a modal edit form
 * until the API prepares it or the user skips. The public overload builds the record from an
 * exportable document and, on success, hands a history entry back to that document. The internal
 * overload can show the form before the first send. After a successful send it stamps the number
 * and date on the record, copies sub-package numbers and stores the record in the history. It then
 * persists the exchanged messages and fetches, saves and optionally prints the label. The
 * constructor's account is shared by the API client and every record saved here.
 */
using DorvaTor.External.Pekaes;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;
using System;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES
{
    public class PekaesService
    {
        #region Constructors

        /// <summary>
        /// The client is built from the same account kept in _konto, so API calls and the account
        /// id and name stamped on records always refer to one account.
        /// </summary>
        public PekaesService(KontoPekaes konto, IZapisywanieDanychListu zapisywarka)
        {
            _konto = konto;
            _client = new PekaesApiService(_konto);
            _zapisywarka = zapisywarka;
        }

        #endregion
        
        #region Methods

        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia,
            bool czyEdycjaPrzedEksportem, UstawieniaWydrukuPekaes ustWydruku, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // The cast throws InvalidCastException if the document returns any record type other
            // than ListPekaes.
            ListPekaes rekordNadania = (ListPekaes)dokument.GetList(metoda, _konto, bazaUstawienPlikowych);
            rekordNadania.ZapiszDaneZrodla(dokument.GetDaneZrodla(), dokument.GetDataImportu(), _konto);

            bool wynik = ZapiszList(rekordNadania, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, windowService, messageService,
                wyszukiwarkaKontrahentow);

            // Only a successful save attaches a history entry, so a skipped or failed export
            // leaves the document untouched.
            if (wynik)
            {
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(rekordNadania.GetRekordHistorii(slownikKrajow));
            }

            return wynik;
        }

        internal bool ZapiszList(ListPekaes listPekaes, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem,
            UstawieniaWydrukuPekaes ustWydruku, IWindowService windowService, IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            // Becomes true only when the API reports the list as prepared, and it is the method's
            // return value.
            var zakonczono = false; // indicates if request from form "FormularzListuPekaesView" is finished.
            // Ends the retry loop, either after success or when the user skips the form.
            var pomin = false;

            listPekaes.GuidKonta = _konto.Id;
            listPekaes.NazwaKonta = _konto.Nazwa;

            // When no edit happens first, this initial state is replaced by the first API response
            // before anything reads it.
            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();
            if (czyEdycjaPrzedEksportem)
            {
                // The pre-export form opens with an empty message and only the packaging-type and
                // location-symbol dictionary entries from the history.
                var viewModel = new FormularzListuPekaesViewModel(
                    listPekaes,
                    string.Empty,
                    historia,
                    historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajOpakowaniaPekaes).ToList(),
                    historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SymbolLokalizacjiPekaes).ToList(),
                    stan,
                    windowService,
                    messageService,
                    wyszukiwarkaKontrahentow);


                Window okno = new FormularzListuPekaesView(viewModel);
                okno.Title = NazwaFormularza.Get(listPekaes.MetodaEksportu, _konto);
                okno.ShowDialog();

                // Skipping the pre-export form returns false before any API call is made.
                if (viewModel.CzyPominiety == false)
                {
                    listPekaes = viewModel.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            } 
            
            // Each pass sends the current record; on errors the user corrects it in the form and
            // the loop sends the edited record again.
            while (!pomin)
            {
                stan = _client.ZapiszList(listPekaes);
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    zakonczono = true;
                    pomin = true;
                }
                else
                {
                    // Every API error is shown on its own line, so two errors appear as two lines
                    // in the form.
                    var komunikat = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
                    var viewModel = new FormularzListuPekaesViewModel(
                        listPekaes,
                        komunikat,
                        historia,
                        historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajOpakowaniaPekaes).ToList(),
                        historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SymbolLokalizacjiPekaes).ToList(),
                        stan,
                        windowService,
                        messageService,
                        wyszukiwarkaKontrahentow);

                    Window okno = new FormularzListuPekaesView(viewModel);
                    okno.Title = NazwaFormularza.Get(listPekaes.MetodaEksportu, _konto);
                    okno.ShowDialog();

                    if (viewModel.CzyPominiety == false)
                    {
                        listPekaes = viewModel.WyswietlonyList;
                        pomin = false;
                        //ponownie przejdź pętlę
                    }
                    else
                    {
                        // After a skip, stan still holds the failed status, so the block below is
                        // bypassed and false is returned.
                        pomin = true;
                    }
                }
            }

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // The number comes from the API response and the send time is local time.
                listPekaes.SetNadanie(stan.NumerListu, DateTime.Now);

                if (stan.Podpaczki.Any())
                {
                    // Response sub-package i is matched to record sub-package i by position, so
                    // the record must have at least as many sub-packages as the response.
                    for (int i = 0; i < stan.Podpaczki.Count; i++)
                    {
                        listPekaes.Podpaczki[i].NumerPodpaczki = stan.Podpaczki[i].NumerPodpaczki;
                    }
                }

                listPekaes.MetodaEksportu = MetodaEksportuEnum.Pekaes;
                // The ID assigned by the history is the key under which the messages and label
                // files below are saved.
                listPekaes.ID = historia.DodajList(listPekaes);

                _zapisywarka.ZapiszKomunikaty(listPekaes.ID, stan.GetStanKomunikacji());

                // The label is fetched only after the record is stored; a failed download does not
                // change the result, and the record stays saved without a label.
                StanOdpowiedziPobraniaPlikow stanPobraniaEtykiety = _client.PobierzEtykiete(listPekaes.NumerListu, ustWydruku.formatEtykiety);
                if (stanPobraniaEtykiety.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    _zapisywarka.ZapiszEtykiete(listPekaes.ID, stanPobraniaEtykiety.Pliki);

                    if (ustWydruku.DrukujEtykietePrzyEksporcie)
                    {
                        // Each downloaded file is printed separately, and every file carries the
                        // same list number.
                        foreach (var etykieta in stanPobraniaEtykiety.Pliki)
                        {
                            Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, listPekaes.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki,
                                                        ustWydruku.NazwaDrukarkiEtykiet,
                                                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }
            }

            return zakonczono;
        }

        #endregion

        #region Fields

        /// <summary>
        /// Carrier API client bound to _konto and used for sending lists and downloading labels.
        /// </summary>
        private PekaesApiService _client;

        private KontoPekaes _konto;

        /// <summary>
        /// Persists API messages and label files under a stored list ID.
        /// </summary>
        private IZapisywanieDanychListu _zapisywarka;

        #endregion
    }
}
