/*
 * Sends a WzA shipment through the Allegro API and downloads its label. When a save fails, the
 * user is led through edit forms and recovery choices until the shipment is prepared, left
 * registered without a number, or cancelled. Both public methods first look up the Allegro account
 * whose ID matches the WzA account, then build an API client with WzaApiFactory. ZapiszList may
 * show the edit form before the first save and then saves with waiting; while the shipment stays
 * registered without a number, it loops through a choice dialog, WykonajKrok, the edit form and
 * further saves. WybierzMozliweKroki and GetStatusListu supply the dialog's options and text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Allegro;
using DorvaTor.Model.ALLEGRO.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.View.PRZEWOZNIK.WZA;
using DorvaTor.View.PRZEWOZNIK.WZA.VIEWMODEL;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoWzaZView : IWzaZEtykietatora
    {
        /// <summary>
        /// This field keeps the constructor value. ZapiszList works on a local copy of it, so
        /// conversion errors and dialog steps in one call do not carry over to later calls.
        /// </summary>
        bool _czyWyswietlicOknoEdycji;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;
        private readonly IHisotoriaAllegroZapiszToken _zapisTokenuAllegro;
        private readonly IHIstoriaAllegroPobieranieKont _pobieranieKontAllegro;
        private readonly MapowanieRodzajuOpakowaniaService _mapowanieRodzajuPaczek;

        /// <summary>
        /// Every dependency except czyEdycja must be non-null; a null one throws
        /// ArgumentNullException. czyEdycja only sets whether each ZapiszList call opens the edit
        /// form before its first save.
        /// </summary>
        public DoWzaZView(bool czyEdycja,
            IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService,
            IMessageBoxService messageService,
            IObslugaBledowKonwersji obslugaBledowKonwersji,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien,
            IHisotoriaAllegroZapiszToken zapisTokenuAllegro,
            IHIstoriaAllegroPobieranieKont pobieranieKontAllegro,
            MapowanieRodzajuOpakowaniaService mapowanieRodzajuPaczek)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));
            _czyWyswietlicOknoEdycji = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new ArgumentNullException(nameof(sloPaczek));
            _obslugaBledowKonwersji = obslugaBledowKonwersji ?? throw new ArgumentNullException(nameof(obslugaBledowKonwersji));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
            _zapisTokenuAllegro = zapisTokenuAllegro ?? throw new ArgumentNullException(nameof(zapisTokenuAllegro));
            _pobieranieKontAllegro = pobieranieKontAllegro ?? throw new ArgumentNullException(nameof(pobieranieKontAllegro));
            _mapowanieRodzajuPaczek = mapowanieRodzajuPaczek ?? throw new ArgumentNullException(nameof(mapowanieRodzajuPaczek));
        }
        public StanPrzygotowaniaListu ZapiszList(ListWza list, KontoWza konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            bool _czyWyswietlicOknoEdycji = this._czyWyswietlicOknoEdycji;
            // A missing account ends the call at once: no API client is built and no form or
            // dialog is shown.
            KontoAllegro kontoAllegro = GetKonto(konto);

            if (kontoAllegro == null)
            {
                return StanPrzygotowaniaListu.DlaBledu($"Brak konta allegro dla konta WzA: {konto.Nazwa}, id szukanego konta Allegro: {konto.IdKontaAllegro}");
            }

            var nadawcaWza = WzaApiFactory.Get(kontoAllegro, _zapisTokenuAllegro, konto.CzyNoweAPI);

            // The WzaAllegro method gets every service on the account. Any other export method
            // gets only the agreements that AllegroHelpers.GetUmowyDlaMetody selects from that
            // same list, and the form is limited to those.
            var umowyUslugDlaNadawcy = list.MetodaEksportu == MetodaEksportuEnum.WzaAllegro ? konto.DostepneUslugi : AllegroHelpers.GetUmowyDlaMetody(list.MetodaEksportu, konto.DostepneUslugi);
            var komunikatINT = string.Empty;

            // If the conversion-error handler refuses to go on, the errors are returned without
            // saving. If it accepts but errors exist, their combined message goes to the form and
            // the form is forced open, so the user sees the problem before the first save.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else if (bledyPrzetwarzania.Any())
            {
                komunikatINT = bledyPrzetwarzania.GetKomunikat();
                _czyWyswietlicOknoEdycji = true;
            }

            // This state object is handed to the first form. It is replaced by the result of the
            // first save, so nothing the form writes into it survives past that point.
            var stan = new StanPrzygotowaniaListu();
            var czyKoniecEksportu = false;

            if (_czyWyswietlicOknoEdycji)
            {
                PRZEWOZNIK.WZA.VIEWMODEL.FormularzListuWzaViewModel vm = new PRZEWOZNIK.WZA.VIEWMODEL.FormularzListuWzaViewModel(list, false, komunikatINT, _sloPaczek, stan, _windowService,
                    _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien,
                    umowyUslugDlaNadawcy, _mapowanieRodzajuPaczek, konto.CzyNoweAPI);
                var nazwa = NazwaFormularza.Get(list.MetodaEksportu, konto);

                _windowService.ShowWindow(vm, nazwa);

                // Skipping the form cancels the whole export before anything is sent to the API.
                if (vm.CzyPominiety)
                {
                    stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stan.Bledy.Add("Anulowane przez użytkownika");
                    return stan;
                }

                // From here on the list edited in the form is the one that is saved, and it is
                // also passed to every later step.
                list = vm.WyswietlonyList;
            }

            // The account supplies the wait time, the number of tries and whether phone numbers
            // are cleaned. A prepared result returns at once, so the loop below is entered only
            // after a failed or partial save.
            stan = nadawcaWza.ZapiszListZOczekiwaniem(list, konto.CzasOczekiwania, konto.LiczbaProb, konto.CzyOczyszczacNumerTelefonu);

            if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                return stan;
            }

            // The loop ends only when czyKoniecEksportu becomes true. That happens when Anuluj,
            // ZapiszPrzerwij or a successful PobierzDanePaczki step is chosen, or when a save made
            // after the form returns PrzygotowanoList. Steps that leave both flags false, such as
            // SprawdzStatus, lead straight back to the dialog.
            do
            {
                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return stan;
                }

                if (stan != null && stan.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    var listaDostepnychCzynnosci = WybierzMozliweKroki(list);

                    // The dialog text is the shipment status from GetStatusListu followed by the
                    // current errors. The first offered step is preselected, and the chosen value
                    // is cast back to BrakListuCoDalejWza.
                    var wybranaAkcja = (BrakListuCoDalejWza)_messageService.ShowWlasny(GetStatusListu(list) + Environment.NewLine + stan.Bledy.ZlaczStringi(Environment.NewLine),
                        "Przygotowanie listu", stan.GetStanKomunikacji(), listaDostepnychCzynnosci, listaDostepnychCzynnosci.FirstOrDefault());
                    // The errors were just shown, so they are cleared. Whatever WykonajKrok adds
                    // next is then the only message carried into the next dialog or form.
                    stan.Bledy.Clear();

                    // This call overwrites the edit flag. WykonajKrok always resets both
                    // outputs to false before the switch, so the form opens only when the chosen
                    // step asks for it.
                    WykonajKrok(list, wybranaAkcja, ref stan, nadawcaWza, out czyKoniecEksportu, out _czyWyswietlicOknoEdycji);
                }
                else if (stan?.CzyBladDoPoprawy() == true)
                {
                    _czyWyswietlicOknoEdycji = true;
                }
                else
                {
                    _czyWyswietlicOknoEdycji = true;
                }

                if (_czyWyswietlicOknoEdycji)
                {
                    // The form message is made only from the current errors. In the
                    // registered-without-number path these are the ones added by WykonajKrok after
                    // the clear above.
                    var komunikat = stan.Bledy.ZlaczStringi(Environment.NewLine);

                    PRZEWOZNIK.WZA.VIEWMODEL.FormularzListuWzaViewModel vm = new PRZEWOZNIK.WZA.VIEWMODEL.FormularzListuWzaViewModel(list, false, komunikat, _sloPaczek, stan, _windowService,
                        _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien,
                        umowyUslugDlaNadawcy, _mapowanieRodzajuPaczek, konto.CzyNoweAPI);
                    var nazwa = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    _windowService.ShowWindow(vm, nazwa);

                    if (vm.CzyPominiety)
                    {
                        stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stan.Bledy.Add("Anulowane przez użytkownika");
                        return stan;
                    }

                    list = vm.WyswietlonyList;
                    // The flag is reset so the next pass opens the form again only if the new save
                    // fails or the next chosen step asks for it.
                    _czyWyswietlicOknoEdycji = false;

                    stan = nadawcaWza.ZapiszListZOczekiwaniem(list, konto.CzasOczekiwania, konto.LiczbaProb, konto.CzyOczyszczacNumerTelefonu);
                    // A successful save ends the loop. Any other status sends the loop back
                    // through the branches above with the new state.
                    czyKoniecEksportu = stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList;
                }
            } while (czyKoniecEksportu == false);

            return stan;
        }

        private KontoAllegro GetKonto(KontoWza konto)
        {
            // Every call fetches the full account list and takes the first account whose ID
            // matches; it returns null when none matches.
            return _pobieranieKontAllegro.PobierzKonta().FirstOrDefault(x => x.ID == konto.IdKontaAllegro);
        }

        /// <summary>
        /// Shows a choice dialog with the registration id and the current errors, preselecting the
        /// first option. The option list must not be empty, because First throws on an empty
        /// sequence. The result is cast to BrakListuCoDalej.
        /// </summary>
        private BrakListuCoDalej ZapytajUzytkownika(List<Enum> listaDostepnychCzynnosci, StanPrzygotowaniaListu stanListu)
        {
            return (BrakListuCoDalej)_messageService.ShowWlasny("List jest zarejestrowany w systemie InPostu  (" + stanListu.IdListuOperator + "), " +
                    "ale system InPostu nie zdążył nadać jeszcze numeru listu. \r\n" +
                    "Wybierz jedną z poniższych szynności." + Environment.NewLine + stanListu.Bledy.ZlaczStringi(Environment.NewLine),
                    "Przygotowanie listu", stanListu.GetStanKomunikacji(), listaDostepnychCzynnosci, listaDostepnychCzynnosci.First());
        }

        /// <summary>
        /// Builds a fresh list of four BrakListuCoDalej options on each call, in the order they are
        /// offered.
        /// </summary>
        List<Enum> GetCzynnosciDoWyboru()
        {
            return new List<Enum>()
            {
                BrakListuCoDalej.UtworzKolejny,
                BrakListuCoDalej.ZapiszPrzerwij,
                BrakListuCoDalej.UsunList,
                BrakListuCoDalej.SprawdzStatus
            };
        }
        /// <summary>
        /// Uses the same account lookup as ZapiszList. A missing account gives a Blad result
        /// carrying one message; otherwise the label is requested by the shipment's Allegro id in
        /// the given format.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(ListWza list, KontoWza konto, FormatEtykietyWza format)
        {
            KontoAllegro kontoAllegro = GetKonto(konto);

            if (kontoAllegro == null)
            {
                var wynik = new StanOdpowiedziPobraniaPliku() { Status = StatusPobraniaEtykiety.Blad };
                wynik.Bledy.Add($"Brak konta allegro dla konta WzA: {konto.Nazwa}, id szukanego konta Allegro: {konto.IdKontaAllegro}");

                return wynik;
            }

            var nadawcaWza = WzaApiFactory.Get(kontoAllegro, _zapisTokenuAllegro, konto.CzyNoweAPI);

            return nadawcaWza.PobierzEtykiete(list.IdAllegro, format);
        }

        /// <summary>
        /// ZapiszList calls this only when the status is ZarejestrowanoListBrakNumeru. It may
        /// change the state and the list in place, and its two flags tell the loop whether to stop
        /// or open the form.
        /// </summary>
        private void WykonajKrok(ListWza list, BrakListuCoDalejWza wybranaAkcja, ref StanPrzygotowaniaListu stan,
            IWzaApi api, out bool czyKoniecEksportu, out bool czyWyswietlicOknoEdycji)
        {
            czyKoniecEksportu = false;
            czyWyswietlicOknoEdycji = false;

            switch (wybranaAkcja)
            {
                case BrakListuCoDalejWza.Anuluj:
                    {
                        czyKoniecEksportu = true;
                        stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        break;
                    }

                // Asks the API by the list's own Guid whether the shipment now exists. The request
                // and response are stored on the state whatever the outcome.
                case BrakListuCoDalejWza.SprawdzStatus:
                    {
                        var stanSprzwdzaniaPaczki = api.SprawdzCzyJestJuzList(list.Guid);
                        stan.ZapiszRequestResponse(stanSprzwdzaniaPaczki.Request, stanSprzwdzaniaPaczki.Response);

                        // A rejection turns the state into a business-logic error and resets the
                        // list for a new submission. With the edit flag true, ZapiszList then
                        // opens the form with these errors and saves again.
                        if (stanSprzwdzaniaPaczki.Status == StatusListuWza.Blad)
                        {
                            stan.Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej;
                            stan.Bledy.Add("API odrzuciło przygotowanie etykiety.");

                            if (stanSprzwdzaniaPaczki.Bledy?.Any() == true)
                            {
                                stan.Bledy.AddRange(stanSprzwdzaniaPaczki.Bledy);
                            }

                            czyKoniecEksportu = false;
                            czyWyswietlicOknoEdycji = true;
                            list.ResetujDoPonownegoNadania();
                            return;
                        }
                        else if (stanSprzwdzaniaPaczki.Status == StatusListuWza.Utworzony)
                        {
                            stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                            stan.IdListuOperator = stanSprzwdzaniaPaczki.IdListuAllegro;
                            list.ZaktualizujStan(stanSprzwdzaniaPaczki);

                            return;
                        }
                        else if (stanSprzwdzaniaPaczki.Status == StatusListuWza.Tworzony)
                        {
                            stan.Bledy.Add($"List nie został jeszcze przygotowany. Sugerowany czas do ponownej weryfikacji: {stanSprzwdzaniaPaczki.SprobujZa} s");
                            stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                            return;
                        }

                        // An unrecognised status only adds a message. The state keeps
                        // ZarejestrowanoListBrakNumeru and both flags stay false, so the dialog is
                        // shown again.
                        stan.Bledy.Add($"Nieznany status tworzenia listu: {stanSprzwdzaniaPaczki.Status}");
                        return;
                    }

                case BrakListuCoDalejWza.PobierzDanePaczki:
                    {
                        // Without an Allegro id nothing is requested. The status is unchanged and
                        // both flags stay false, so the user is simply asked again.
                        if (string.IsNullOrEmpty(list.IdAllegro))
                        {
                            stan.Bledy.Add("Brak ID z serwisu Allegro - nie można pobrać szczegółów paczki");
                            return;
                        }

                        var szczegoly = api.PobierzSzczegolyPaczki(list.IdAllegro);
                        stan.ZapiszRequestResponse(szczegoly.Request, szczegoly.Response);

                        // Errors from the details call keep the shipment registered without a
                        // number. Only an error-free reply writes the parcel numbers to the list,
                        // copies the list number into the state and ends the export.
                        if (szczegoly.Bledy?.Any() == true)
                        {
                            stan.Bledy.AddRange(szczegoly.Bledy);
                            stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                        }
                        else
                        {
                            list.ZapiszNumeryPaczek(szczegoly.Paczki);
                            stan.NumerListu = list.NumerListu;
                            stan.Status = StatusPrzygotowaniaListu.PrzygotowanoList;
                            czyKoniecEksportu = true;
                        }
                        break;
                    }

                // Ends the export and leaves the shipment registered without a number.
                // WybierzMozliweKroki offers this step only for lists with no extra linked source
                // records.
                case BrakListuCoDalejWza.ZapiszPrzerwij:
                    {
                        stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                        czyKoniecEksportu = true;
                        break;
                    }

                case BrakListuCoDalejWza.UsunList:
                    {
                        // A fresh uuid identifies this cancellation request. It is stored on the
                        // list together with Anulowanie whether or not the API accepts
                        // it.
                        var guid = AllegroHelpers.GenerujUuid();
                        var anulowaniePaczki = api.AnulujList(list.IdAllegro, guid);

                        list.GuidAnulowania = guid;
                        list.StatusAllegro = StatusListuWza.Anulowanie;

                        // Whether or not the request is accepted, the status stays
                        // registered-without-number and the export does not end. The loop
                        // therefore returns to the dialog with either the confirmation or the
                        // API's errors.
                        if (anulowaniePaczki.CzyPrzyjete == true)
                        {
                            stan.Bledy.Add("Zgłoszono anulowanie listu o id " + list.IdAllegro);
                            stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                        }
                        else
                        {
                            stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                            stan.Bledy.Add("Nie udało się zgłosić usunięcia listu o identyfikatorze: " + stan.IdListuOperator);
                            stan.Bledy.AddRange(anulowaniePaczki.Bledy);
                        }

                        break;
                    }

                // Clears the operator id and list number and resets the list. The edit flag then
                // makes ZapiszList open the form and submit the shipment as a new one.
                case BrakListuCoDalejWza.UtworzKolejny:
                    {
                        stan.IdListuOperator = string.Empty;
                        stan.NumerListu = string.Empty;
                        list.ResetujDoPonownegoNadania();

                        czyWyswietlicOknoEdycji = true;
                        break;
                    }
            }
        }


        /// <summary>
        /// The offered steps depend on the list's Allegro id. An empty or null id offers
        /// SprawdzStatus first, and any other non-blank id offers PobierzDanePaczki first. An id
        /// made only of whitespace passes neither test, so Anuluj comes first and becomes the
        /// dialog default. Anuluj and UtworzKolejny are always offered.
        /// </summary>
        private List<Enum> WybierzMozliweKroki(ListWza list)
        {
            var wynik = new List<Enum>();

            if (string.IsNullOrEmpty(list.IdAllegro))
            {
                wynik.Add(BrakListuCoDalejWza.SprawdzStatus);
            }

            if (!string.IsNullOrWhiteSpace(list.IdAllegro))
            {
                wynik.Add(BrakListuCoDalejWza.PobierzDanePaczki);
            }

            wynik.Add(BrakListuCoDalejWza.Anuluj);
            wynik.Add(BrakListuCoDalejWza.UtworzKolejny);

            // This also holds when the collection is null, because the null-conditional result is
            // then not true.
            if (list.DodatkowoPowiazaneRekordyZrodla?.Any() != true)
            {
                wynik.Add(BrakListuCoDalejWza.ZapiszPrzerwij);
            }

            return wynik;
        }

        /// <summary>
        /// The first matching case wins. A list number is reported first, then an Allegro id with
        /// its Allegro status, otherwise the not-yet-saved text. For example, an IdAllegro with an
        /// empty NumerListu gives the second text.
        /// </summary>
        private string GetStatusListu(ListWza list)
        {
            var txt = string.Empty;

            if (!string.IsNullOrEmpty(list.NumerListu))
            {
                txt = $"List został zapisany w serwisie Allegro ({list.IdAllegro}) i ma przydzielony numer listu '{list.NumerListu}'";
            }
            else if (!string.IsNullOrEmpty(list.IdAllegro))
            {
                txt = $"List został zarejestrowany w serwisie Allegro ({list.IdAllegro}) ze statusem '{list.StatusAllegro}'";
            }
            else
            {
                txt = $"List jeszcze nie został zapisany w serwisie Allegro ({list.StatusAllegro})";
            }

            // A positive ID adds a second line showing the record id from the local database.
            if (list.ID > 0)
            {
                txt += Environment.NewLine + $"List zapisany w bazie SzybkiejWysylki ({list.ID})";
            }

            return txt;
        }
    }
}
