/*
 * Converts a full order into a Poczta Polska parcel object ("paczka pocztowa"). Size category and
 * service category come from the settings; mass and declared value come either from the order's
 * positions or from defaults stored in those settings. The description is assembled from optional
 * parts by GetOpis.
 */
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.ZLECENIA.MODEL;
using DorvaTor.ModelSTD.UTILS;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.ZLECENIA.EKSPORTERY.DO_POCZTY
{
    public class ZlecenieDoPaczkaPocztowa
    {
        public static PaczkaPocztowaType Konwertuj(ZleceniePelne zlecenie, ZlecenieDoPaczkaPocztowaUstawienia ustawienia)
        {
            return new PaczkaPocztowaType
            {
                adres = KonwerteryPocztyCommon.GetAdres(zlecenie),
                gabaryt = ustawienia.DomyslnyGabaryt,
                kategoria = ustawienia.DomyslnaKategoria,
                masa = ustawienia.WstawiajWageZPozycji ? (int)(zlecenie.Pozycje.Sum(x => x.Waga) * 1000) : (ustawienia.WstawiajWageDomyslna ? (int)(ustawienia.WagaDomyslna * 1000) : 0),
                masaSpecified = ustawienia.WstawiajWageZPozycji || ustawienia.WstawiajWageDomyslna,
                egzemplarzBiblioteczny = ustawienia.EgzemplarzBiblioteczny,
                posteRestante = ustawienia.PosteRestante,
                dlaOciemnialych = ustawienia.DlaOciemnialych,
                wartosc = ustawienia.WstawWartoscZWartosci ? (int)(zlecenie.Pozycje.Sum(x => x.CenaNetto) * 100) : (ustawienia.WstawWartoscDomyslna ? (int)(ustawienia.WartoscDomyslna * 100) : 0),
                opis = GetOpis(zlecenie,ustawienia)
            };
        }
        private static string GetOpis(ZleceniePelne zlecenie, ZlecenieDoPaczkaPocztowaUstawienia ustawienia)
        {
            List<string> listastringow = new List<string>();

            // A blank constant text is skipped; the order numbers that follow are added whenever
            // their flags are set.
            if (!string.IsNullOrWhiteSpace(ustawienia.StalyOpis))
                listastringow.Add(ustawienia.StalyOpis);
            if (ustawienia.WstawNrPelnyDoOpisu)
                listastringow.Add(zlecenie.NumerPelny);
            if (ustawienia.WstawNrZewnetrznyDoOpisu)
                listastringow.Add(zlecenie.NumerZewnetrzny);

            return Laczenie.ZlaczStringi(listastringow, "; ");
        }
    }
}
