/*
 * Works out which Allegro shipping contract ID a WZA account should use for a given export method,
 * cash-on-delivery flag and recipient country. GetIdUslugi asks AllegroHelpers for the matching
 * contracts on the account and then acts on how many it gets back. With none, it raises a
 * descriptive exception that lists remedies. With one, it returns that contract directly. With
 * several, it shows them in a selection window opened through the injected IWindowService.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.OKNA_ZAPYTAN;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.ALLEGRO;

namespace DorvaTor.View.PRZEWOZNIK.WZA
{
    public class WyborUslugWzaService
    {
        private readonly IWindowService _windowService;


        public WyborUslugWzaService(IWindowService windowService)
        {
            _windowService = windowService;
        }


        public string GetIdUslugi(KontoWza konto, MetodaEksportuEnum metoda, bool czyPobranie, string kodKrajuOdbiorcy)
        {
            // A missing or blank country code is treated as domestic, so the lookup below searches
            // for "PL" contracts.
            if (string.IsNullOrWhiteSpace(kodKrajuOdbiorcy))
            {
                kodKrajuOdbiorcy = "PL";
            }

            var uslugiKonta = konto.DostepneUslugi;
            var umowy = AllegroHelpers.GetUmowyPrzewoznika(metoda, czyPobranie, kodKrajuOdbiorcy, uslugiKonta);

            // No matching contract. The exception carries the account name, carrier, method name,
            // country and COD flag, plus a help link and four suggested remedies. It also includes
            // the serialized list of account services as detail text.
            if (umowy.Any() == false)
            {
                OperatorPrzesylkiAllegroRest operatorAllegro = OperatorAllegroRestKonwerter.ZMetody(metoda);
                MetodaEksportu metodaDostawyMnP = MetodyEksportu.Instance.GetMetoda(metoda);

                string komunikat = $"W ustawienia konta dostępowego Wysyłam z Allegro '{konto.Nazwa}'" +
                    $" nie ma zdefiniowanej umowy dla przewoźnika ({operatorAllegro})" +
                    $" obsługującego metodę '{metodaDostawyMnP.Nazwa}'," +
                    $" kraj odbiorcy: '{kodKrajuOdbiorcy}', pobranie: {czyPobranie}";

                throw new KomunikatZOpisemException(
                    komunikat,
                    LinkiDoForum.WyborMetodyAllegro,
                     new List<string>
                     {
                        "A. Sprawdź czy użyta metoda ProstejPaczki jest obsługiwana klikając na link pomocy,",
                        "B. Przejdź do ustawień konta i dodaj umowę dla tego przewoźnika",
                        "C. Wybierz inne konto dostępowe na którym zdefiniowano umowę dla danego przewoźnika",
                        "D. Zmień metodę dostawy na inną"
                     }, uslugiKonta.SerializeObjectToString(), null);
            }

            // A single match needs no user input, so its IdUslugi is returned without opening a
            // window.
            if (umowy.Count == 1)
            {
                return umowy.FirstOrDefault().IdUslugi;
            }

            // Each contract is wrapped for the picker, with the contract kept in Obiekt. For
            // example, a service named X with carrier 7 and ID 12 is shown as "X - 7 (12)".
            var dostepneObiekty = umowy
                .Select(x =>
                {
                    return new ObiektDoWyboru
                    {
                        Obiekt = x,
                        NazwaWyswietlana = $"{x.NazwaUslugi} - {x.IdPrzewoznika} ({x.IdUslugi})"
                    };
                })
                .Select(x => (IObiektDoWyboru)x)
                .ToList();

            var viewModel = new WybierzObiektViewModel("Wybierz jedną umowę z serwisu Allegro", dostepneObiekty);

            _windowService.ShowWindow(viewModel, "Wybór umowy");

            // CzyZapisany is read right after ShowWindow returns. A window closed without saving
            // ends the call with InvalidOperationException instead of falling back to a default.
            if (viewModel.CzyZapisany == false)
            {
                throw new InvalidOperationException("Brak wyboru umowy Allegro");
            }

            // The cast chain relies on the picker returning one of the ObiektDoWyboru wrappers
            // built above, whose Obiekt is the contract itself.
            var wybranaUmowa = (UslugaDostawyWza)((ObiektDoWyboru)viewModel.WybranyObiekt).Obiekt;

            return wybranaUmowa.IdUslugi;
        }
    }
}
