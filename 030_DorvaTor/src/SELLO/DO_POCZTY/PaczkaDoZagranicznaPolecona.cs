/*
 * Builds a foreign registered-letter object for Poczta Polska from one Sello parcel record. The
 * address comes from the shared converter and the mass from one of three setting-driven branches.
 * The description is built from selected parcel fields, and poste restante is copied from the
 * settings.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SELLO.MODEL;
using System.Collections.Generic;

namespace DorvaTor.SELLO.DO_POCZTY
{
    public  class PaczkaDoZagranicznaPolecona
    {
        public static PrzesylkaPoleconaZagranicznaType Go(RekordPaczkiSello paczka, PaczkaDoZagranicznaPoleconaUstawienia ustawienia)
        {
            PrzesylkaPoleconaZagranicznaType pz = new PrzesylkaPoleconaZagranicznaType();
            pz.adres = KonwerteryPocztyCommon.GetAdres(paczka);

            // Branches are checked in order, and the Sello weight is used even when it is zero.
            // The default mass is also multiplied by 1000 and truncated, so 0.5 gives 500. With
            // none of the three flags set, neither masa nor masaSpecified is assigned here.
            if (ustawienia.WagaZSello)
            {
                pz.masa = (int)(paczka.WagaTowaru * 1000);
                pz.masaSpecified = true;
            }
            else
            {
                if (ustawienia.WstawiajMaseDomyslna)
                {
                    pz.masa = (int)(ustawienia.DomyslnaMasa * 1000);
                    pz.masaSpecified = true;
                }
                else
                {
                    if (ustawienia.NieUstawiajMasy)
                    {
                        pz.masaSpecified = false;
                    }
                }
            }

            pz.opis = GetOpis(paczka, ustawienia);
            pz.posteRestante = ustawienia.PosteRestante;
            return pz;
        }

        /// <summary>
        /// Uses the same part order as the parcel-service description, but joins with "; " and no
        /// leading space.
        /// </summary>
        private static string GetOpis(RekordPaczkiSello paczka, PaczkaDoZagranicznaPoleconaUstawienia set)
        {
            List<string> skladanie = new List<string>();

            if (!string.IsNullOrWhiteSpace(set.StalyOpis)) skladanie.Add(set.StalyOpis);

            if (set.WstawiajSymbolPaczkiDoOpisu) skladanie.Add(paczka.SymbolPaczki);

            if (set.DodajNumerKoncowyDoOpisu) skladanie.Add(paczka.NumerParagonu);

            if (set.DodajNickDoOpisu) skladanie.Add(paczka.NickKupujacego);

            if (set.DodajNumerAukcjiDoOpisu) skladanie.Add(paczka.NumerAukcji);

            if (set.DodajTytulAukcjiDoOpisu) skladanie.Add(paczka.TytulAukcji);

            if (set.DodajSymboleTowarowDoOpisu) skladanie.Add(SymboleTowarowSello.ListaSymboli(paczka.Towary, ";"));

            return Laczenie.ZlaczStringi(skladanie, "; ");
        }
    }
}
