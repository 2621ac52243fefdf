/*
 * Prepares an InPost ShipX shipment from the label tool and fetches its labels. ZapiszList may
 * first show an edit form, then sends the list through InPostApiShipXService in a loop. Each
 * failed send reopens the form with the returned errors. A shipment that is registered but has no
 * number yet leads to a dialog where the user picks the next step. GetCzynnosciDoWyboru and
 * ZapytajUzytkownika build and show that dialog. The edit flag is a field that ZapiszList
 * rewrites, so its last value carries into later calls on the same instance, while PobierzEtykiete
 * builds its own service for each call.
 */
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoInPostShipXView : IInPostShipXZEtykietatora
    {
        /// <summary>
        /// Starts as the constructor's czyEdycja. ZapiszList sets it on tolerated conversion errors
        /// and inside the retry loop, and never restores it, so a later call on this object starts
        /// from the last value.
        /// </summary>
        private bool _czyWyswietlicOknoEdycji;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;

        public DoInPostShipXView(bool czyEdycja,
            IHistoriaSlownikPaczek sloPaczek,
            IWindowService windowService,
            IMessageBoxService messageService,
            IObslugaBledowKonwersji obslugaBledowKonwersji,
            IWyborOpakowan wyborOpakowan,
            IBazaUstawien bazaUstawien)
        {
            _windowService = windowService;
            _messageService = messageService;
            _czyWyswietlicOknoEdycji = czyEdycja;
            _sloPaczek = sloPaczek;
            _obslugaBledowKonwersji = obslugaBledowKonwersji;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        /// <summary>
        /// The list is passed by ref, so the caller receives the version last edited in the form. A
        /// stop for conversion errors returns the state from DlaBledowKonwersji; otherwise the
        /// result is PrzygotowanoList or AnulowanePrzezUzytkownika.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ref ListInPostShipX list, KontoInPostShipX konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // This is the size value passed to and returned by ShowWindowResize. It starts at 0,
            // so the first form uses 880, and each later form reuses the value the previous window
            // returned.
            double tmpWysMod = 0;
            IKomunikacjaShipX komHTTP = new KomunikacjaShipX(konto.Token);
            string miejscedoZapisuLogToken = ParametryEtykietatora.Instance.GetMiejsceZapisu(MiejsceZapisu.Wydruki);
            var api = new InPostApiShipXService(konto, komHTTP, miejscedoZapisuLogToken);
            string bledyMapowaniaPol = string.Empty;
            // When the error handler decides not to continue, the method returns before any form
            // is shown or request is made.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            // Errors the handler tolerated still force the edit form, with their text shown, so
            // the user can correct the mapped fields before the first send.
            if (bledyPrzetwarzania.Any())
            {
                bledyMapowaniaPol = bledyPrzetwarzania.GetKomunikat();
                _czyWyswietlicOknoEdycji = true;
            }

            StanPrzygotowaniaListu stanListu = new StanPrzygotowaniaListu();
            bool czyOstatniTramsakcjaZakonczona = false;
            if (_czyWyswietlicOknoEdycji)
            {
                FormularzListuInPostShipXFullViewModel listForm =
                    new FormularzListuInPostShipXFullViewModel(
                        ListInPostShipXFullKonwerter.Konwertuj(list),
                        bledyMapowaniaPol, false, _sloPaczek, null,
                        _windowService,
                        _messageService,
                        null,
                        _wyborOpakowan,
                        ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);

                string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);

                // On this first form tmpWysMod is still 0, so the default of 880 always applies
                // here.
                if (tmpWysMod <= 0)
                {
                    tmpWysMod = 880;
                }

                tmpWysMod = _windowService.ShowWindowResize(listForm, nazwaFormularza, tmpWysMod);
                if (listForm.CzyPominiety)
                {
                    stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stanListu.Bledy.Add("Anulowane przez użytkownika");
                    return stanListu;
                }
                else
                {
                    // The form works on the full view model, so its result is converted back and
                    // replaces list, which is what the caller sees through ref.
                    list =
                        ListInPostShipXFullKonwerter.Konwertuj(listForm.List);
                }
            }

            // The loop ends only by a return or when a registered-but-unnumbered shipment is
            // confirmed through SprawdzStatus; every other path reopens the form and sends again.
            do
            {
                // Each pass sends the current list. A success returns at once, so the dialog and
                // form below never run for it.
                stanListu = api.ZapiszList(list);
                if (stanListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return stanListu;
                }
                else if (stanListu.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    // Becomes true once a choice has settled what happens next, and that ends the
                    // question loop.
                    bool czyNieMaOkreslonegoZachowania = false;
                    // The same question is repeated until a choice settles the state; a failed
                    // SprawdzStatus check or a failed deletion asks again.
                    while (czyNieMaOkreslonegoZachowania == false)
                    {
                        var listaDostepnychCzynnosci = GetCzynnosciDoWyboru();

                        var czynoscDoWykonania = ZapytajUzytkownika(listaDostepnychCzynnosci, stanListu);
                        switch (czynoscDoWykonania)
                        {
                            // Returns at once with no further API call and without reopening the
                            // form.
                            case BrakListuCoDalej.Anuluj:
                                stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                                return stanListu;
                            case BrakListuCoDalej.SprawdzStatus:
                                // Old messages are cleared so the dialog or form that follows
                                // shows only what this check reported.
                                stanListu.Bledy.Clear();
                                // The check updates stanListu by ref. Only PrzygotowanoList ends
                                // the question loop, marks the transaction finished and suppresses
                                // the form. Any other result asks the user again.
                                api.SprawdzCzyJestJuzList(list, ref stanListu);
                                if (stanListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                                {
                                    czyNieMaOkreslonegoZachowania = true;
                                    czyOstatniTramsakcjaZakonczona = true;
                                    _czyWyswietlicOknoEdycji = false;
                                }

                                break;
                            case BrakListuCoDalej.UsunList:
                                stanListu.Bledy.Clear();
                                string bleduUsunieciaListu = string.Empty;
                                // UsunList removes the registered shipment before the user edits, so
                                // the next send creates a fresh one rather than a second copy.
                                if (api.UsunList(stanListu.IdListuOperator, out bleduUsunieciaListu))
                                {
                                    // After a deletion the id is cleared and the status becomes a
                                    // cancel. The form then opens with this message, and
                                    // confirming it sends the list again as a new shipment.
                                    stanListu.Bledy.Add("Usunięto list o identyfikatorze: " + stanListu.IdListuOperator);
                                    stanListu.IdListuOperator = string.Empty;
                                    stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                                    czyNieMaOkreslonegoZachowania = true;
                                    _czyWyswietlicOknoEdycji = true;
                                }
                                else
                                {
                                    // The registered status is kept and both messages are
                                    // appended, so the next dialog shows why the deletion failed.
                                    stanListu.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    stanListu.Bledy.Add("Nie udało się usunąć listu o identyfikatorze: " + stanListu.IdListuOperator + ". Sprawdź czy nie został nadany numer listu.");
                                    stanListu.Bledy.Add(bleduUsunieciaListu);
                                    _czyWyswietlicOknoEdycji = false;
                                }

                                break;
                            case BrakListuCoDalej.UtworzKolejny:
                                // The id is dropped without any API call. The form opens, and the
                                // next send registers another shipment next to the existing one.
                                stanListu.IdListuOperator = string.Empty;
                                czyNieMaOkreslonegoZachowania = true;
                                _czyWyswietlicOknoEdycji = true;
                                break;
                        }
                    }
                }
                else
                {
                    // Any other status is an error, so the form reopens with the returned
                    // messages.
                    _czyWyswietlicOknoEdycji = true;
                }

                // After a successful SprawdzStatus this flag is false, the form is skipped and the
                // loop condition ends the method.
                if (_czyWyswietlicOknoEdycji)
                {
                    string komunikat = Laczenie.ZlaczStringi(stanListu.Bledy, Environment.NewLine);

                    // Unlike the first form, this one receives the current stanListu along with
                    // the joined error text.
                    FormularzListuInPostShipXFullViewModel listForm =
                        new FormularzListuInPostShipXFullViewModel(
                            ListInPostShipXFullKonwerter.Konwertuj(list),
                            komunikat, false, _sloPaczek, stanListu,
                            _windowService,
                            _messageService,
                            null,
                            _wyborOpakowan,
                            ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);

                    if (tmpWysMod <= 0)
                    {
                        tmpWysMod = 880;
                    }

                    tmpWysMod = _windowService.ShowWindowResize(listForm, nazwaFormularza, tmpWysMod);
                    if (listForm.CzyPominiety)
                    {
                        stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanListu.Bledy.Add("Anulowane przez użytkownika");
                        return stanListu;
                    }
                    else
                    {
                        list =
                            ListInPostShipXFullKonwerter.Konwertuj(listForm.List);
                        // Resetting the flag keeps the loop going, so the edited list is sent
                        // again on the next pass.
                        czyOstatniTramsakcjaZakonczona = false;
                    }
                }
            } while (czyOstatniTramsakcjaZakonczona == false);

            // This is reached only after a status check confirmed the shipment. Every other exit
            // is a return inside the loop.
            return stanListu;
        }

        /// <summary>
        /// Shows a custom dialog with the operator id and the current errors, using
        /// GetCzynnosciDoWyboru's list for the buttons and its first entry as the default. The
        /// chosen Enum is cast back to BrakListuCoDalej.
        /// </summary>
        private BrakListuCoDalej ZapytajUzytkownika(
            List<Enum> listaDostepnychCzynnosci,
            StanPrzygotowaniaListu stanListu)
        {
            return (BrakListuCoDalej)_messageService
                .ShowWlasny("List jest zarejestrowany w systemie InPostu  (" +
                                    stanListu.IdListuOperator +
                                    "), ale system InPostu nie zdążył nadać jeszcze numeru listu. \r\nWybierz jedną z poniższych szynności." +
                                    Environment.NewLine + Laczenie.ZlaczStringi(stanListu.Bledy, Environment.NewLine),
                    "Przygotowanie listu",
                    stanListu.GetStanKomunikacji(), listaDostepnychCzynnosci,
                    listaDostepnychCzynnosci.First());
        }

        private List<Enum> GetCzynnosciDoWyboru()
        {
            // The order here is the order of buttons in the dialog, and the first one, SprawdzStatus,
            // becomes the default.
            return new List<Enum>
                    {
                        BrakListuCoDalej.SprawdzStatus,
                        BrakListuCoDalej.Anuluj,
                        BrakListuCoDalej.UsunList,
                        BrakListuCoDalej.UtworzKolejny
                    };
        }

        /// <summary>
        /// Builds a new HTTP client and service from the given account on every call and shares no
        /// state with ZapiszList.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string idShipX, string numerListu, KontoInPostShipX konto,
            FormatEtykietyShipXEnum formatEtykiety,
            RodzajEtykietyShipXEnum rodzajEtykiety)
        {
            IKomunikacjaShipX komHTTP = new KomunikacjaShipX(konto.Token);

            string miejscedoZapisuLogToken = ParametryEtykietatora.Instance.GetMiejsceZapisu(MiejsceZapisu.Wydruki);
            var api = new InPostApiShipXService(konto, komHTTP, miejscedoZapisuLogToken);

            return api.PobierzEtykiete(idShipX, numerListu, formatEtykiety, rodzajEtykiety);
        }
    }
}
