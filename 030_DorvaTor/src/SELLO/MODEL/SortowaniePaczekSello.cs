/*
 * Orders lists of Sello parcels. Sortuj rearranges the caller's list by the chosen sort mode and
 * points the ref parameter at a newly built ordered list. Two of its modes group parcels by
 * delivery method, in the order given by the saved export settings; Sortuj loads these settings on
 * each call and keeps them in static properties shared by all callers. PojedynczeWielokrotneInne
 * picks the parcels that contain a given symbol or EAN. It returns them with single-item parcels
 * first, then parcels with one repeated item, then mixed parcels, then the rest.
 */
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.SELLO.ENUMS;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace DorvaTor.SELLO.MODEL
{
    /// <summary>
    /// All members are static, so the settings and the delivery-method list exist as one shared
    /// copy.
    /// </summary>
    public class SortowaniePaczekSello
    {
        /// <summary>
        /// Sortuje paczki z Sello na podstawie podanych paramterów
        /// </summary>
        /// <param name="paczki">Lista paczek</param>
        /// <param name="sortowanie">Rodzaj sortowania</param>
        public static void Sortuj(ref List<RekordPaczkiSello> paczki, RodzajSortowaniaPaczkiSello sortowanie)
        {
            // Filled only by the two grouping modes; the other modes build their result directly
            // from paczki.
            List<RekordPaczkiSello> posortowanaLista = new List<RekordPaczkiSello>();
            // Settings are reread on every call, even for modes that do not use them, and
            // overwrite the shared Ustawienia.
            Ustawienia = UstawieniaEksportuSello.Odczytaj();

            // Each mode matches at most one of these checks, and a mode not listed leaves the list
            // unchanged. OrderBy is stable, so parcels with equal keys keep their previous
            // relative order.
            if(sortowanie == RodzajSortowaniaPaczkiSello.PoSymboluPaczkiRosnaco)
            {
                paczki = paczki.OrderBy(x => x.SymbolPaczki).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoSymboluPaczkiMalejaco)
            {
                paczki = paczki.OrderByDescending(x => x.SymbolPaczki).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoNickuRosnaco)
            {
                paczki = paczki.OrderBy(x => x.NickKupujacego).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoNickuMalejaco)
            {
                paczki = paczki.OrderByDescending(x => x.NickKupujacego).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoSymboluTowaruRosnaco)
            {
                paczki = paczki.OrderBy(x => x.SymbolPierwszegoTowaru).ToList();
            }

            if (sortowanie == RodzajSortowaniaPaczkiSello.PoSymboluTowaruMalejaco)
            {
                paczki = paczki.OrderByDescending(x => x.SymbolPierwszegoTowaru).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoSymboluTowaruBezSpacjiRosnaco)
            {
                // The key is the first item's symbol after UsunSpacje, so the comparison uses that
                // result rather than the raw symbol.
                paczki = paczki.OrderBy(x => DorvaTor.ModelSTD.UTILS.StringUtilsStd.UsunSpacje(x.SymbolPierwszegoTowaru)).ToList();
            }

            if (sortowanie == RodzajSortowaniaPaczkiSello.PoSymboluTowaruBezSpacjiMalejaco)
            {
                paczki = paczki.OrderByDescending(x => DorvaTor.ModelSTD.UTILS.StringUtilsStd.UsunSpacje(x.SymbolPierwszegoTowaru)).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoNumerzeZListyRosnaco)
            {
                // Parcels are ordered by shipping list first and by their number within that list
                // second; for example, (3,2), (3,1) and (1,5) become (1,5), (3,1), (3,2).
                paczki = paczki.OrderBy(x => x.IdListyWysylkowej).ThenBy(x => x.NumerZListyWysylkowej).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoNumerzeZListyMalejaco)
            {
                paczki = paczki.OrderByDescending(x => x.IdListyWysylkowej).ThenByDescending(x => x.NumerZListyWysylkowej).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoNumerzeKoncowymRosnaco)
            {
                paczki = paczki.OrderBy(x => x.NumerParagonu).ToList();
            }

            if( sortowanie == RodzajSortowaniaPaczkiSello.PoNumerzeKoncowymMalejaco)
            {
                paczki = paczki.OrderByDescending(x => x.NumerParagonu).ToList();
            }

            if(sortowanie == RodzajSortowaniaPaczkiSello.PoNickuRosnacoZGrupowaniemPoSposobieDostawy)
            {
                // The settings order of delivery methods decides the group order, and matching
                // compares IdSposobuWysylki with the method Id converted to a string.
                PosortowanaListaSposobowDostawy = Ustawienia.PosortowanaListaSposobowDostawy.ToObservableCollection();
                List<RekordPaczkiSello> tymczasoweGrupowanie = new List<RekordPaczkiSello>();

                for (int i = 0; i < PosortowanaListaSposobowDostawy.Count; i++)
                {
                    // Each pass appends the parcels of one method sorted by buyer nick, so with
                    // methods A then B, every A parcel precedes every B parcel whatever the nicks.
                    tymczasoweGrupowanie = paczki.Where(x => x.IdSposobuWysylki == PosortowanaListaSposobowDostawy[i].Id.ToString()).OrderBy(x => x.NickKupujacego).ToList();
                    posortowanaLista.AddRange(tymczasoweGrupowanie);
                }

                // Parcels whose IdSposobuWysylki is empty, missing or not in the settings list
                // come after every configured method.
                tymczasoweGrupowanie = paczki.Where(x => !PosortowanaListaSposobowDostawy.Any(s => s.Id.ToString() == x.IdSposobuWysylki)).OrderBy(x => x.NickKupujacego).ToList();
                posortowanaLista.AddRange(tymczasoweGrupowanie);
                // Clear empties the list object the caller passed in before the reference is moved
                // to the new list, so any other reference to the old list then sees it empty.
                paczki.Clear();
                paczki = posortowanaLista;
            }

            if (sortowanie == RodzajSortowaniaPaczkiSello.PoNickuMalejacoZGrupowaniemPoSposobieDostawy)
            {
                PosortowanaListaSposobowDostawy = Ustawienia.PosortowanaListaSposobowDostawy.ToObservableCollection();
                List<RekordPaczkiSello> tymczasoweGrupowanie = new List<RekordPaczkiSello>();

                for (int i = 0; i < PosortowanaListaSposobowDostawy.Count; i++)
                {
                    tymczasoweGrupowanie = paczki.Where(x => x.IdSposobuWysylki == PosortowanaListaSposobowDostawy[i].Id.ToString()).OrderByDescending(x => x.NickKupujacego).ToList();
                    posortowanaLista.AddRange(tymczasoweGrupowanie);
                }

                // Same as the ascending grouping, except that nicks are ordered descending both
                // within each group and in the unmatched tail.
                tymczasoweGrupowanie = paczki.Where(x => !PosortowanaListaSposobowDostawy.Any(s => s.Id.ToString() == x.IdSposobuWysylki)).OrderByDescending(x => x.NickKupujacego).ToList();
                posortowanaLista.AddRange(tymczasoweGrupowanie);
                paczki.Clear();
                paczki = posortowanaLista;
            }
        }

        /// <summary>
        /// Ustawienia modułu Sello
        /// </summary>
        public static UstawieniaEksportuSello Ustawienia { get; set; }

        /// <summary>
        /// Posortowana lista sposobów dostawy
        /// </summary>
        public static ObservableCollection<RekordSposobuDostawy> PosortowanaListaSposobowDostawy { get; set; }

        /// <summary>
        /// Sortowanie paczek tylko dla paczek z Sello na podstawie paczek z poj/wiel/inne
        /// </summary>
        /// <param name="wartosc">Wartość w postaci symbolu lub numeru ean</param>
        /// <param name="wSymbolu">Szukanie w symbolu produktu</param>
        /// <param name="wEan">Szukanie w ean</param>
        /// <param name="lista">Lista zamówień Sello</param>
        /// <exception cref="ArgumentException"></exception>
        public static List<RekordPaczkiSello> PojedynczeWielokrotneInne(string wartosc, bool wSymbolu, bool wEan, List<RekordPaczkiSello> lista)
        {
            // At least one search mode is required, because with both off no parcel could match.
            if (!wSymbolu && !wEan)
            {
                throw new ArgumentException("Musisz uruchoić sortowanie paczek z Sello po symbolu lub numerze EAN");
            }
            List<RekordPaczkiSello> tymczasowa = new List<RekordPaczkiSello>();
            foreach (RekordPaczkiSello paczka in lista)
            {
                // Exact, case-sensitive equality: a parcel qualifies if any item's symbol (when
                // wSymbolu) or EAN (when wEan) equals wartosc.
                if ((wSymbolu && paczka.Towary.Count(x => x.SymbolTowaru == wartosc) > 0) || (wEan && paczka.Towary.Count(x => x.Ean == wartosc) > 0))
                {
                    tymczasowa.Add(paczka);
                }
            }
            List<RekordPaczkiSello> pojedynczeListaTymczasowa = new List<RekordPaczkiSello>();
            List<RekordPaczkiSello> wielokrotneListaTymczasowa = new List<RekordPaczkiSello>();
            List<RekordPaczkiSello> mieszaneListaTymczasowa = new List<RekordPaczkiSello>();
            List<RekordPaczkiSello> pusteListaTymczasowa = new List<RekordPaczkiSello>();
            foreach (RekordPaczkiSello paczka in tymczasowa)
            {
                // Every parcel here matched above, so it has at least one item; the last bucket
                // therefore only receives a single line with a quantity below one, such as 0.5 or
                // 0.
                if (paczka.Towary.Count == 1 && paczka.Towary[0].Liczba == 1)
                {
                    pojedynczeListaTymczasowa.Add(paczka);
                }
                else if (paczka.Towary.Count == 1 && paczka.Towary[0].Liczba > 1)
                {
                    wielokrotneListaTymczasowa.Add(paczka);
                }
                else if (paczka.Towary.Count > 1)
                {
                    mieszaneListaTymczasowa.Add(paczka);
                }
                else
                {
                    pusteListaTymczasowa.Add(paczka);
                }
            }
            List<RekordPaczkiSello> listaDoZwrotki = new List<RekordPaczkiSello>();
            // Single parcels keep the order they had in lista.
            listaDoZwrotki.AddRange(pojedynczeListaTymczasowa);
            // Repeated single-item parcels are ordered by total quantity ascending, so a parcel of
            // 2 comes before a parcel of 5.
            wielokrotneListaTymczasowa = wielokrotneListaTymczasowa.OrderBy(x => x.Towary.Sum(y => y.Liczba)).ToList();
            listaDoZwrotki.AddRange(wielokrotneListaTymczasowa);
            // Mixed parcels are ordered by the number of item lines rather than quantity, so two
            // lines of 10 each come before three lines of 1.
            mieszaneListaTymczasowa = mieszaneListaTymczasowa.OrderBy(x => x.Towary.Count).ToList();
            listaDoZwrotki.AddRange(mieszaneListaTymczasowa);
            // The remaining bucket goes last, in input order.
            listaDoZwrotki.AddRange(pusteListaTymczasowa);
            return listaDoZwrotki;
        }
    }
}
