/*
 * Turns a full order and the registered-letter export settings into a domestic registered parcel
 * object. Go copies flags and size from the settings and picks the category from its argument. It
 * then takes the weight from item weights or a default, or leaves it unset, and fills in the
 * address and the description built by GetOpis.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using static DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY.KonwerteryPocztyCommon;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    /// <summary>
    /// Has only static members and keeps no state between calls.
    /// </summary>
    class ZlecenieDoPrzesylkaPolecona
    {
        #region "Konwersja do pozycji"
        internal static PrzesylkaPoleconaKrajowaType
        Go(ZleceniePelne zlecenie, ZlecenieDoPrzesylkaPoleconaUstawienia set, Boolean czyPriorytetowa)
        {
            var PrzesylkaPoleconaKrajowa = new PrzesylkaPoleconaKrajowaType();
            PrzesylkaPoleconaKrajowa.dlaOciemnialych = set.ZaznaczDlaOciemnialych;
            PrzesylkaPoleconaKrajowa.egzemplarzBiblioteczny = set.ZaznaczEgzemplarzBiblioteczny;
            PrzesylkaPoleconaKrajowa.gabaryt = set.DomyslnyGabaryt;
            // Only these two categories are produced: PRIORYTETOWA when czyPriorytetowa is set,
            // EKONOMICZNA otherwise.
            PrzesylkaPoleconaKrajowa.kategoria = czyPriorytetowa ? KategoriaType.PRIORYTETOWA : KategoriaType.EKONOMICZNA;

            if (set.WstawiajWageZPozycji)
            {
                // Item weights are summed, scaled by 1000 and truncated by the cast: a total of
                // 1.2345 gives 1234.5 and masa 1234. An order with no items yields 0, still marked
                // as specified.
                PrzesylkaPoleconaKrajowa.masa = (Int32)(zlecenie.Pozycje.Sum(x => x.Waga) * 1000);
                PrzesylkaPoleconaKrajowa.masaSpecified = true;
            }
            else if (set.UstawiajWageDomyslna)
            {
                PrzesylkaPoleconaKrajowa.masa = set.DomyslnaWaga;
                PrzesylkaPoleconaKrajowa.masaSpecified = true;
            }
            else
                PrzesylkaPoleconaKrajowa.masaSpecified = false;
            
            PrzesylkaPoleconaKrajowa.adres = GetAdres(zlecenie);
            PrzesylkaPoleconaKrajowa.opis = GetOpis(zlecenie, set);


            return PrzesylkaPoleconaKrajowa;
        }
        
        private static String
        GetOpis(ZleceniePelne zlecenie, ZlecenieDoPrzesylkaPoleconaUstawienia set)
        {
            // Parts go in a fixed order: fixed text, full number, external number. Blank fixed
            // text is skipped, but each number is added whenever its flag is on.
            var TextParts = new List<String>();
            
            if (!String.IsNullOrWhiteSpace(set.StalyOpisZawartosci))
                TextParts.Add(set.StalyOpisZawartosci);
            
            if (set.DodajNrPelnyDoOpisu)
                TextParts.Add(zlecenie.NumerPelny);
            
            if (set.DodajNrZewnetrznyDoOpisu)
                TextParts.Add(zlecenie.NumerZewnetrzny);
            
            return Laczenie.ZlaczStringi(TextParts, " ; ");
        }

        #endregion

    }
}
