/*
 * Builds a PaczkaMiniType shipment from a Sello package record and the mini-package settings.
 * Konwertuj takes the recipient address from KonwerteryPocztyCommon.GetAdres and fills the
 * declared value, insurance and content type from the settings. The description comes from
 * GetOpis, which assembles only the package fields that the settings switch on.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.SELLO.MODEL;
using DorvaTor.View.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY
{
    internal class PaczkaDoPaczkaMini
    {
        internal static PaczkaMiniType Konwertuj(RekordPaczkiSello paczka, PaczkaDoPaczkaMiniUstawienia ustawienia, bool czyPriorytet)
        {
            var paczkaPrzesylki = new PaczkaMiniType();
            // The caller's flag alone picks the category: true gives PRIORYTETOWA and false gives
            // EKONOMICZNA.
            paczkaPrzesylki.Kategoria = czyPriorytet ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            paczkaPrzesylki.Adres = KonwerteryPocztyCommon.GetAdres(paczka);
            if (string.IsNullOrWhiteSpace(paczkaPrzesylki.Adres.Kraj))
            {
                paczkaPrzesylki.Adres.Kraj = ustawienia.DomyslnyKraj;
            }
            paczkaPrzesylki.NumerNadawczy = string.Empty; // bo to jest tylko przy odbiorze - przy odbiorze w kurierze wstawiany jest Symbol z Sello
            // The declared value is the package's transaction value when WartoscZDokumentu is set,
            // and the fixed default from the settings otherwise.
            if (ustawienia.WartoscZDokumentu)
            {
                paczkaPrzesylki.DeklarowanaWartosc = paczka.WartoscTransakcji;
            }
            else
            {
                paczkaPrzesylki.DeklarowanaWartosc = ustawienia.DomyslnaDeklarowanaWartosc;
            }
            paczkaPrzesylki.OplaconeUbezpieczenie = ustawienia.DomyslnieOplaconeUbezpieczenie;
            paczkaPrzesylki.Ubezpieczenie = ustawienia.DomyslneUbezpieczenie;
            paczkaPrzesylki.RodzajZawartosci = ustawienia.DomyslnyRodzajZawartosci;
            paczkaPrzesylki.opis = GetOpis(paczka, ustawienia);
            // Phone and e-mail are also set at the shipment level, separately from the copies
            // inside the address built above.
            paczkaPrzesylki.Telefon = paczka.GetTelefon();
            paczkaPrzesylki.Email = paczka.PaczkaOdbiorca.Email;
            return paczkaPrzesylki;
        }

        /// <summary>
        /// Collects the enabled parts in a fixed order: constant text, package symbol, order
        /// number, final document number, buyer nick, auction number, auction title, and product
        /// symbols separated by ";". ZlaczStringi then joins the list with " ; ". With every switch
        /// off and no constant text, the list passed in is empty.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, PaczkaDoPaczkaMiniUstawienia set)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
            {
                lista.Add(set.StalyOpisZawartosci);
            }
            if (set.DodajSymbolPaczkiDoOpisu)
            {
                lista.Add(paczka.SymbolPaczki);
            }
            if (set.DodajNumerZamowieniaDoOpisu)
            {
                lista.Add(paczka.NumerZamowienia);
            }
            if (set.DodajNrKoncowy)
            {
                lista.Add(paczka.NumerParagonu);
            }
            if (set.DodajNickKupujacegoDoOpisu)
            {
                lista.Add(paczka.NickKupujacego);
            }
            if (set.DodajNumerAukcjiDoOpisu)
            {
                lista.Add(paczka.NumerAukcji);
            }
            if (set.DodajNazweAukcjiDoOpisu)
            {
                lista.Add(paczka.TytulAukcji);
            }
            if (set.DodajSymboleTowarow)
            {
                lista.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }
            var wynik = Laczenie.ZlaczStringi(lista, " ; ");
            return wynik;
        }
    }
}
