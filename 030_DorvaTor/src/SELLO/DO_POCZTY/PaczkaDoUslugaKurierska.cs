/*
 * Converts a Sello package record into a UslugaKurierskaType courier shipment. Go copies the
 * delivery option flags from the settings and decides mass, cash on delivery, insurance, value,
 * contents and description, using private helpers for the derived values. It then attaches the
 * shared recipient address from KonwerteryPocztyCommon and a new GUID. Cash-on-delivery amount and
 * value are sent as integers in hundredths, while the insurance amount stays decimal.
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
using System;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public static class PaczkaDoUslugaKurierska
    {
        public static UslugaKurierskaType Go(RekordPaczkiSello paczka, UstawieniaSelloDoUslugaKurierska set, 
            KontoPocztyPolskiej konto)
        {
            var paczkaPrzesylki = new UslugaKurierskaType();
            paczkaPrzesylki.doreczenie = new DoreczenieUslugaKurierskaType();
            paczkaPrzesylki.doreczenie.doRakWlasnych = set.ZaznaczajDoreczenieDoRakWlasnych;
            paczkaPrzesylki.doreczenie.po17 = set.ZaznaczajDoreczeniePo17;
            paczkaPrzesylki.doreczenie.w90Minut = set.ZaznaczajDoreczenieW90Minut;
            paczkaPrzesylki.doreczenie.wGodzinachOd20Do7 = set.ZaznaczajDoreczenieWGodzinachOd20Do7;
            // masaSpecified starts as true, and only NieWstawiajMasy turns it off. If none of the
            // three mass options is set, masa keeps its default while still being marked as
            // specified.
            paczkaPrzesylki.masaSpecified = true;
            if (set.WstawmaseZSello)
            {
                // Weight is multiplied by 1000 and truncated, so 1.2345 becomes 1234.
                paczkaPrzesylki.masa = (int)(paczka.WagaTowaru * 1000);
            }
            else if (set.WstawiajMaseDomyslna)
            {
                paczkaPrzesylki.masa = set.DomyslnaWagaPaczki;
            }
            else if (set.NieWstawiajMasy)
            {
                paczkaPrzesylki.masaSpecified = false;
            }
            paczkaPrzesylki.ostroznie = set.ZaznaczajOstroznie;
            if (paczka.CzyPobraniowy)
            {
                paczkaPrzesylki.pobranie = new PobranieType();
                // The amount is multiplied by 100 and truncated, so 49.99 becomes 4999.
                paczkaPrzesylki.pobranie.kwotaPobrania = (int)(paczka.KwotaPobrania * 100);
                // A non-blank account number from the settings wins over the account from the
                // Poczta Polska account object.
                paczkaPrzesylki.pobranie.nrb = !string.IsNullOrWhiteSpace(set.NumerKontaBankowego) ? set.NumerKontaBankowego : konto.NumerRachunkuBankowego;
                paczkaPrzesylki.pobranie.sposobPobrania = SposobPobraniaType.RACHUNEK_BANKOWY;
                paczkaPrzesylki.pobranie.sprawdzenieZawartosciPrzesylkiPrzezOdbiorce = set.SprawdzanieZawartosciPrzezOdbiorce;
                paczkaPrzesylki.pobranie.tytulem = GetTytulPobrania(paczka, set);
            }
            else
            {
                paczkaPrzesylki.pobranie = null;
            }
            paczkaPrzesylki.ponadgabaryt = set.ZaznaczajPonadGabaryt;
            paczkaPrzesylki.termin = set.DomyslnyTermin;
            var kwotaUbezpieczenia = GetkwotaUbezpieczenia(paczka, set);
            // An insurance element is created only for a positive amount; zero or a negative
            // amount leaves it null.
            if (kwotaUbezpieczenia > 0)
            {
                paczkaPrzesylki.ubezpieczenie = new UbezpieczenieType();
                paczkaPrzesylki.ubezpieczenie.rodzaj = set.DomyslnyRodzajUbezpieczenia;
                paczkaPrzesylki.ubezpieczenie.kwota = kwotaUbezpieczenia;
            }
            else
            {
                paczkaPrzesylki.ubezpieczenie = null;
            }
            paczkaPrzesylki.wartosc = GetWartosc(paczka, set);
            paczkaPrzesylki.zawartosc = GetZawartosc(paczka, set);
            paczkaPrzesylki.opis = GetOpis(paczka, set);
            paczkaPrzesylki.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            // A new GUID is made on every call, so converting the same package twice gives two
            // different identifiers.
            paczkaPrzesylki.guid = Guid.NewGuid().ToString();
            return paczkaPrzesylki;
        }

        /// <summary>
        /// The base amount comes from the first enabled source: the Sello insurance amount, then
        /// the transaction value, then the default. When ZwiekszajUbezpieczenieDoKwotyPobrania is
        /// set, the amount is raised to the cash-on-delivery amount if that is larger. For example,
        /// a default of 100 with cash on delivery of 250 gives 250.
        /// </summary>
        private static decimal GetkwotaUbezpieczenia(RekordPaczkiSello paczka, UstawieniaSelloDoUslugaKurierska set)
        {
            var kwota = 0M;
            if (set.UbezpieczenieZSello)
            {
                kwota = paczka.KwotaUbezpieczenia;
            }
            else if (set.UbezpieczenieZWartosciTransakcji)
            {
                kwota = paczka.WartoscTransakcji;
            }
            else
            {
                kwota = set.DomyslnaKwotaUbezpieczenia;
            }

            if (set.ZwiekszajUbezpieczenieDoKwotyPobrania)
            {
                if (paczka.KwotaPobrania > kwota)
                {
                    kwota = paczka.KwotaPobrania;
                }
            }
            return kwota;
        }

        /// <summary>
        /// Joins the enabled parts with " ; " in a fixed order: constant text, package symbol,
        /// final document number, buyer nick, auction number, auction title, and product symbols.
        /// Unlike the mini-package version, it has no order number part.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, UstawieniaSelloDoUslugaKurierska set)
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
            if (set.DodajNumerDokumentuKoncowegoDoOpisu)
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
            if (set.DodajSymboleTowarowDoOpisu)
            {
                lista.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            var wynik = Laczenie.ZlaczStringi(lista, " ; ");
            return wynik;
        }
        
        /// <summary>
        /// Works like GetOpis, but its parts are driven by StalyZawartosc and the *DoZawartosci
        /// switches, so contents and description can differ.
        /// </summary>
        private static string GetZawartosc(RekordPaczkiSello paczka, UstawieniaSelloDoUslugaKurierska set)
        {
            var lista = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyZawartosc))
            {
                lista.Add(set.StalyZawartosc);
            }
            if (set.DodajSymbolPaczkiDoZawartosci)
            {
                lista.Add(paczka.SymbolPaczki);
            }
            if (set.DodajNumerDokumentuKoncowegoDoZawartosci)
            {
                lista.Add(paczka.NumerParagonu);
            }
            if (set.DodajNickKupujacegoDoZawartosci)
            {
                lista.Add(paczka.NickKupujacego);
            }
            if (set.DodajNumerAukcjiDoZawartosci)
            {
                lista.Add(paczka.NumerAukcji);
            }
            if (set.DodajNazweAukcjiDoZawartosci)
            {
                lista.Add(paczka.TytulAukcji);
            }
            if (set.DodajSymboleTowarowDoZawartosci)
            {
                lista.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            }

            var wynik = Laczenie.ZlaczStringi(lista, " ; ");
            return wynik;
        }

        private static int GetWartosc(RekordPaczkiSello paczka, UstawieniaSelloDoUslugaKurierska set)
        {
            // The default value is divided by 100 before it is compared with the cash-on-delivery
            // amount, and the result is multiplied by 100 on return. For example, a transaction
            // value of 120.50 returns 12050, or 15000 if cash on delivery is 150 and the increase
            // switch is on.
            var wartoscPaczki = set.WartoscZWartosciTransakcji ? paczka.WartoscTransakcji : set.DomyslnaWartoscPaczki / 100;
            if (set.ZwiekszajWartoscDoKwotyPobrania)
            {
                if (paczka.KwotaPobrania > wartoscPaczki)
                {
                    wartoscPaczki = paczka.KwotaPobrania;
                }
            }
            return (int)(wartoscPaczki * 100);
        }

        /// <summary>
        /// The constant title text is always added first, even when it is blank, unlike the
        /// description builders. The package symbol is appended only when its switch is set.
        /// </summary>
        private static string GetTytulPobrania(RekordPaczkiSello paczka, UstawieniaSelloDoUslugaKurierska set)
        {
            var lista = new List<string>();
            lista.Add(set.StalyTekstTytulu);
            if (set.DodajSymbolPaczkiDoTytulu)
            {
                lista.Add(paczka.SymbolPaczki);
            }
            var wynik = Laczenie.ZlaczStringi(lista, " ; ");
            return wynik;
        }
    }
}
