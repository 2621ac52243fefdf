/*
 * Saves a Packeta shipment through PacketaApiService and, around that call, shows the shipment
 * form and a choice dialog, so the user can correct data or decide what happens to a shipment that
 * is registered but not yet prepared. ZapiszList first lets the conversion-error handler stop the
 * process, then may show the form, then repeats the save until it succeeds or the user leaves.
 * ZapytajUzytkownika and GetCzynnosciDoWyboru supply the dialog used when the service answers
 * ZarejestrowanoListBrakNumeru. Within one call, each form opens at the width the previous
 * ShowWindowResize returned. The edit flag is a field that ZapiszList overwrites, so its value
 * carries over to later calls on the same instance, while PobierzEtykiete works on its own for a
 * shipment that is already saved.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.External.Packeta;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.PACKETA;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoPacketaZView : IPacketaZEtykietatora
    {
        /// <summary>
        /// Decides whether the form opens before the next save. It starts from the constructor
        /// argument and ZapiszList rewrites it: true when conversion errors exist or a retry needs
        /// the form, false after a status check or a failed delete.
        /// </summary>
        private bool _czyWyswietlicOknoEdycji;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;
        private readonly IObslugaBledowKonwersji _obslugaBledowKonwersji;
        private readonly UstawieniaWydrukuPacketa _ustWydruku;
        private readonly IWyborOpakowan _wyborOpakowan;
        private readonly IBazaUstawien _bazaUstawien;

        /// <summary>
        /// Every dependency except the flag is required, so a null one throws ArgumentNullException
        /// here rather than later inside ZapiszList.
        /// </summary>
        public DoPacketaZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowKonwersji, UstawieniaWydrukuPacketa ustWydruku, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            _windowService = windowService ?? throw new ArgumentNullException(nameof(windowService));
            _messageService = messageService ?? throw new ArgumentNullException(nameof(messageService));

            _czyWyswietlicOknoEdycji = czyEdycja;
            _sloPaczek = sloPaczek ?? throw new ArgumentNullException(nameof(sloPaczek));
            _obslugaBledowKonwersji = obslugaBledowKonwersji ?? throw new ArgumentNullException(nameof(obslugaBledowKonwersji));
            _ustWydruku = ustWydruku ?? throw new ArgumentNullException(nameof(ustWydruku));
            _wyborOpakowan = wyborOpakowan ?? throw new ArgumentNullException(nameof(wyborOpakowan));
            _bazaUstawien = bazaUstawien ?? throw new ArgumentNullException(nameof(bazaUstawien));
        }

        /// <summary>
        /// Returns AnulowanePrzezUzytkownika when the user closes the form, ZarejestrowanoListBrakNumeru when the user cancels the
        /// unprepared-shipment dialog, otherwise the service result; loops until the service
        /// reports PrzygotowanoList or the user leaves.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPacketa list, KontoPacketa konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {            
            // Zero means no width yet. The first form gets 880, and each later form reuses the
            // width the previous one returned, so a resize by the user is kept for the rest of the
            // call.
            double szerokoscFormularza = 0;
            // One service per call, bound to the given account; every save, status check and
            // delete below goes through it.
            var apiService = new PacketaApiService(konto);
            string komunikatDodatkowy = string.Empty;
            // When the handler refuses, the result carries the conversion errors and no API call
            // is made.
            if (!_obslugaBledowKonwersji.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Errors that were let through become the form's message, and the form is forced open
            // even when the instance was built without editing; the field stays true afterwards.
            if (bledyPrzetwarzania.Any())
            {
                komunikatDodatkowy = bledyPrzetwarzania.GetKomunikat();
                _czyWyswietlicOknoEdycji = true;
            }

            var wynik = new StanPrzygotowaniaListu();
            bool czyKoniec = false;

            if (_czyWyswietlicOknoEdycji)
            {
                var viewModel = new FormularzListuPacketaViewModel(list, komunikatDodatkowy, false, _sloPaczek, null, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                if (szerokoscFormularza <= 0)
                {
                    szerokoscFormularza = 880;
                }
                szerokoscFormularza = _windowService.ShowWindowResize(viewModel, nazwaFormularza, szerokoscFormularza);

                // Closing the form without accepting ends the call before any API call.
                if (viewModel.CzyPominiety)
                {
                    wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    wynik.Bledy.Add("Anulowane przez użytkownika");
                    return wynik;
                }
                else
                {
                    // The edited list replaces the argument and is what the first save sends.
                    list = viewModel.WyswietlonyList;
                }
            }

            // The loop ends only through its returns: on PrzygotowanoList, on a dialog choice that
            // ends the flow, or when the user closes the form. Every other pass shows the form and
            // saves again.
            do
            {
                wynik = apiService.ZapiszList(list);
                if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    return wynik;
                }

                // ZarejestrowanoListBrakNumeru means the shipment exists on the Packeta side but is not ready at
                // the carrier, so the user picks what to do instead of the form opening directly.
                if (wynik.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    bool czyMaCoSieNiePrzetworzylo = false;

                    // Shows the dialog again while the chosen action leaves the shipment
                    // unresolved. A status check that does not reach PrzygotowanoList, or a failed
                    // delete, asks again; a successful delete or UtworzKolejny leaves this loop
                    // for the form.
                    while (!czyMaCoSieNiePrzetworzylo)
                    {
                        List<Enum> listaDostepnychCzynnosci = GetCzynnosciDoWyboru();
                        var odpowiedz = ZapytajUzytkownika(listaDostepnychCzynnosci, wynik);

                        switch (odpowiedz)
                        {
                            case BrakListuPacketaCoDalej.ZapiszPrzerwij:
                                wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                                return wynik;
                            case BrakListuPacketaCoDalej.SprawdzStatus:
                                wynik.Bledy.Clear();
                                // The errors are cleared first so that the check fills wynik
                                // afresh through the ref parameter, and the next dialog lists only
                                // its messages.
                                apiService.SprawdzCzyJestJuzList(list, ref wynik);

                                if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                                {
                                    return wynik;
                                }
                                // With the flag false the form stays closed, and because the inner
                                // loop goes on, the user is asked again with the updated wynik.
                                _czyWyswietlicOknoEdycji = false;
                                break;
                            case BrakListuPacketaCoDalej.UsunList:
                                wynik.Bledy.Clear();
                                var stanUsuniecia = apiService.UsunList(list.IdPaczki);
                                if (stanUsuniecia.CzyUsunieto)
                                {
                                    // The message reads IdListuOperator before the next line
                                    // clears it; this order keeps the deleted id in the text that
                                    // the form shows.
                                    wynik.Bledy.Add($"Usunięto list o identyfikatorze: {wynik.IdListuOperator}");
                                    wynik.IdListuOperator = string.Empty;
                                    // With both ids cleared and the form forced open, the next
                                    // pass of the outer loop saves the edited list again without
                                    // the old package id.
                                    list.IdPaczki = 0;
                                    wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                                    czyMaCoSieNiePrzetworzylo = true;
                                    czyKoniec = false;
                                    _czyWyswietlicOknoEdycji = true;
                                }
                                else
                                {
                                    // Status stays ZarejestrowanoListBrakNumeru so the outer code keeps treating
                                    // the shipment as existing but unprepared; the message hints
                                    // that a shipment with a number already given cannot be
                                    // deleted.
                                    wynik.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    wynik.Bledy.Add($"Nie udało się usunąć listu o identyfikatorze: {wynik.IdListuOperator}. Sprawdź czy nie został nadany numer listu.");
                                    // Service errors follow the generic message, so the next
                                    // dialog shows both.
                                    if(stanUsuniecia.Bledy.Any())
                                    {
                                        wynik.Bledy.AddRange(stanUsuniecia.Bledy);
                                    }

                                    _czyWyswietlicOknoEdycji = false;
                                    czyKoniec = false;
                                    czyMaCoSieNiePrzetworzylo = false;
                                }
                                break;
                            case BrakListuPacketaCoDalej.UtworzKolejny:
                                // Unlike UsunList, nothing is deleted and wynik.Bledy is not
                                // cleared, so the form opens with the earlier errors as its
                                // message.
                                wynik.IdListuOperator = string.Empty;
                                list.IdPaczki = 0;
                                czyMaCoSieNiePrzetworzylo = true;
                                _czyWyswietlicOknoEdycji = true;
                                czyKoniec = false;
                                break;
                            case BrakListuPacketaCoDalej.Anuluj:
                                wynik.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                return wynik;
                        }
                    }
                }
                else
                {
                    // Any other failure status sends the list straight back to the form.
                    _czyWyswietlicOknoEdycji = true;
                }

                // Reached after delete-and-recreate, recreate, or any non-ZarejestrowanoListBrakNumeru failure;
                // the current errors become the form's message.
                if (_czyWyswietlicOknoEdycji)
                {
                    var komunikat = Laczenie.ZlaczStringi(wynik.Bledy, Environment.NewLine);
                    // Unlike the first form, this one receives wynik, so it gets the failed result
                    // along with the joined error text.
                    var viewModel = new FormularzListuPacketaViewModel(list, komunikat, false, _sloPaczek, wynik, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    if (szerokoscFormularza <= 0)
                    {
                        szerokoscFormularza = 880;
                    }
                    szerokoscFormularza = _windowService.ShowWindowResize(viewModel, nazwaFormularza, szerokoscFormularza);

                    if (viewModel.CzyPominiety)
                    {
                        wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        wynik.Bledy.Add("Anulowane przez użytkownika");
                        return wynik;
                    }
                    else
                    {
                        list = viewModel.WyswietlonyList;
                    }
                    // Keeps the outer loop running, so the list accepted in the form is saved
                    // again.
                    czyKoniec = false;
                }

            } while (!czyKoniec);

            return wynik;
        }

        /// <summary>
        /// The first choice on the list, SprawdzStatus, is the dialog's default; the returned Enum
        /// is cast to BrakListuPacketaCoDalej, so only values of that type may be offered.
        /// </summary>
        private BrakListuPacketaCoDalej ZapytajUzytkownika(List<Enum> listaDostepnychCzynnosci, StanPrzygotowaniaListu stanListu)
        {
            // The text names IdListuOperator and appends the current errors one per line. The
            // state from GetStanKomunikacji and the options are passed on to the custom dialog.
            return (BrakListuPacketaCoDalej)_messageService.ShowWlasny($"List jest zarejestrowany w systemie Packety ({stanListu.IdListuOperator}), ale system Packety nie zdążył przygotować jeszcze listu u przewoźnika. \r\nWybierz jedną z poniższych czynności.{Environment.NewLine}{Laczenie.ZlaczStringi(stanListu.Bledy, Environment.NewLine)}", "Przygotowanie listu", stanListu.GetStanKomunikacji(), listaDostepnychCzynnosci, listaDostepnychCzynnosci.First());
        }

        /// <summary>
        /// Builds a new list on each call. Its order is the order the dialog offers, so moving an
        /// entry to the top changes the preselected action.
        /// </summary>
        private List<Enum> GetCzynnosciDoWyboru()
        {
            return new List<Enum>()
            {
                BrakListuPacketaCoDalej.SprawdzStatus,
                BrakListuPacketaCoDalej.ZapiszPrzerwij,
                BrakListuPacketaCoDalej.UsunList,
                BrakListuPacketaCoDalej.UtworzKolejny,
                BrakListuPacketaCoDalej.Anuluj
            };
        }

        /// <summary>
        /// Fetches the label with a new service for the account. The shipment is identified by the
        /// list's IdPaczki, export method and external courier id, and the print format comes from
        /// the settings given to the constructor.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(ListPacketa list, KontoPacketa konto)
        {
            var apiService = new PacketaApiService(konto);
            return apiService.PobierzEtykiete(list.IdPaczki, list.MetodaEksportu, list.IdZewnetrznegoKuriera, _ustWydruku.Format);
        }
    }
}
