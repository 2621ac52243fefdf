using System.Collections.Generic;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;

namespace DorvaTor.SELLO.DO_POCZTY
{
    /// <summary>
    /// Builds a domestic registered letter (Poczta Polska, Elektroniczny Nadawca) from a Sello
    /// parcel: the recipient's address, the default size and format, the blind and library flags,
    /// the weight the settings choose, the category the method gives and the description from the
    /// parts switched on.
    /// </summary>
    public class PaczkaDoPrzesylkaPoleconaKonwerter
    {
        public static PrzesylkaPoleconaKrajowaType Go(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaPolecona set, bool czyPriorytetowa)
        {
            var przesylka = new PrzesylkaPoleconaKrajowaType();
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            przesylka.guid = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");
            przesylka.dlaOciemnialych = set.ZaznaczDlaOciemnialych;
            przesylka.egzemplarzBiblioteczny = set.ZaznaczEgzemplarzBiblioteczny;
            przesylka.gabaryt = set.DomyslnyGabaryt;
            przesylka.Format = set.DomyslnyFormat;
            przesylka.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;

            // Sello's weight (kg, truncated to grams) when on and known, else the default weight
            // in grams when on; otherwise no weight is sent.
            if (set.WstawiajWageZSello && paczka.WagaTowaru > 0)
            {
                przesylka.masa = (int)(paczka.WagaTowaru * 1000);
                przesylka.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                przesylka.masa = set.DomyslnaWaga;
                przesylka.masaSpecified = true;
            }
            else
            {
                przesylka.masa = 0;
                przesylka.masaSpecified = false;
            }

            przesylka.opis = GetOpis(paczka, set);
            return przesylka;
        }

        /// <summary>
        /// Fixed description (when not blank), parcel symbol, receipt number, nick, auction number,
        /// auction title and item symbols, each when switched on, joined with " ; ".
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, UstawieniaSelloDoPrzesylkaPolecona set)
        {
            var czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) czesci.Add(set.StalyOpisZawartosci);
            if (set.DodajSymbolPaczkiDoOpisu) czesci.Add(paczka.SymbolPaczki);
            if (set.DodajNumerParagonuDoOpisu) czesci.Add(paczka.NumerParagonu);
            if (set.DodajNickKupujacegoDoOpisu) czesci.Add(paczka.NickKupujacego);
            if (set.DodajNumerAukcjiDoOpisu) czesci.Add(paczka.NumerAukcji);
            if (set.DodajNazweAukcjiDoOpisu) czesci.Add(paczka.TytulAukcji);
            if (set.DodajSymboleTowarow) czesci.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            return Laczenie.ZlaczStringi(czesci, " ; ");
        }
    }

    /// <summary>
    /// Builds a registered business letter (przesyłka firmowa polecona) from a Sello parcel: the
    /// recipient's address, the weight the settings choose, poste restante, the category the
    /// method gives and the description from the parts switched on.
    /// </summary>
    public class PaczkaDoFirmowaPoleconaKonwerter
    {
        public static PrzesylkaFirmowaPoleconaType Go(RekordPaczkiSello paczka, UstawieniaSelloDoFirmowaPolecona set, bool czyPriorytetowa)
        {
            var przesylka = new PrzesylkaFirmowaPoleconaType();
            przesylka.adres = KonwerteryPocztyCommon.GetAdres(paczka);
            przesylka.guid = System.Guid.NewGuid().ToString().ToUpper().Replace("-", "");

            if (set.WstawmaseZSello && paczka.WagaTowaru > 0)
            {
                przesylka.masa = (int)(paczka.WagaTowaru * 1000);
                przesylka.masaSpecified = true;
            }
            else if (set.WstawiajMaseDomyslna)
            {
                przesylka.masa = set.DomyslnaWagaPaczki;
                przesylka.masaSpecified = true;
            }
            else
            {
                przesylka.masa = 0;
                przesylka.masaSpecified = false;
            }

            przesylka.posteRestante = set.ZaznaczajPosteRestante;
            przesylka.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;
            przesylka.opis = GetOpis(paczka, set);
            return przesylka;
        }

        private static string GetOpis(RekordPaczkiSello paczka, UstawieniaSelloDoFirmowaPolecona set)
        {
            var czesci = new List<string>();
            if (!string.IsNullOrWhiteSpace(set.StalyOpisZawartosci)) czesci.Add(set.StalyOpisZawartosci);
            if (set.DodajSymbolPaczkiDoOpisu) czesci.Add(paczka.SymbolPaczki);
            if (set.DodajNumerKoncowyDoOpisu) czesci.Add(paczka.NumerParagonu);
            if (set.DodajNickKupujacegoDoOpisu) czesci.Add(paczka.NickKupujacego);
            if (set.DodajNumerAukcjiDoOpisu) czesci.Add(paczka.NumerAukcji);
            if (set.DodajNazweAukcjiDoOpisu) czesci.Add(paczka.TytulAukcji);
            if (set.DodajSymboleTowarow) czesci.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));
            return Laczenie.ZlaczStringi(czesci, " ; ");
        }
    }
}
