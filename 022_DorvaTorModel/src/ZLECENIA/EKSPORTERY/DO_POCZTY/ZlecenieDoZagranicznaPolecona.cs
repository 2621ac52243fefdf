/*
 * Converts a full order into a registered foreign letter object for the postal carrier. The
 * address comes from the shared converter, and mass follows the same three-flag priority as the
 * courier converter. The description is joined with "; ", and the poste-restante flag is copied
 * from the settings.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    public class ZlecenieDoZagranicznaPolecona
    {
        public static PrzesylkaPoleconaZagranicznaType Konwertuj(ZleceniePelne zlecenie, ZlecenieDoZagranicznaPoleconaUstawienia ustawienia)
        {
            var PoleconaZagraniczna = new PrzesylkaPoleconaZagranicznaType();
            PoleconaZagraniczna.adres = KonwerteryPocztyCommon.GetAdres(zlecenie);

            // Weights are summed, multiplied by 1000 and truncated, so 0.25 and 0.1 give 350. If
            // no mass flag is set, masaSpecified is never assigned here, unlike the courier
            // converter, which sets it true first.
            if (ustawienia.WstawiajMaseZPozycji)
            {
                PoleconaZagraniczna.masa = (int)(zlecenie.Pozycje.Sum(x => x.Waga) * 1000);
                PoleconaZagraniczna.masaSpecified = true;
            }
            else
            if (ustawienia.WstawiajMaseDomyslna)
            {
                PoleconaZagraniczna.masa = ustawienia.DomyslnaMasa;
                PoleconaZagraniczna.masaSpecified = true;
            }
            else
            if (ustawienia.NieUstawiajMasy)
            {
                PoleconaZagraniczna.masaSpecified = false;
            }


            // The fixed description is added only when it is not blank; the full and external
            // order numbers are added as they are when their flags are on.
            List<string> lista = new List<string>();

            if(!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
            {
                lista.Add(ustawienia.StalyOpis);
            }

            if (ustawienia.WstawiajNrPelnyDoOpisu)
            {
                lista.Add(zlecenie.NumerPelny);
            }

            if (ustawienia.WstawiajNrZewnetrznyDoOpisu)
            {
                lista.Add(zlecenie.NumerZewnetrzny);
            }

            PoleconaZagraniczna.opis = Laczenie.ZlaczStringi(lista, "; ");
            PoleconaZagraniczna.posteRestante = ustawienia.PosteRestante;
            return PoleconaZagraniczna;
        }
    }
}
