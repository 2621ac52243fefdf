/*
 * Printing of PWR labels and closing manifests through RuchApiService. DrukujEtykiety fetches and
 * prints one PDF per list. DrukujEtykietyZbiorczo fetches a single combined PDF for all lists.
 * Both take printer and copy-saving options from UstawieniaWydrukuPWR and AdminPrefs. DrukujDwp
 * requests the manifest first, then stamps closure and status data onto each matching list and
 * into Historia, and prints the manifest file last. Every failure reported by the server surfaces
 * as a KomunikatException.
 */
using DorvaTor.External.Ruch;
using DorvaTor.External.Ruch.KONWERTERY;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.RUCH;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.View.PRZEWOZNIK.RUCH
{
    public class WydrukPwrService
    {
        public static void DrukujEtykiety(List<ListPWR> listyPWR, KontoPWR konto, UstawieniaWydrukuPWR ustWydruku)
        {
            // A null or empty input is rejected before any service is created, so no request is
            // sent.
            if (listyPWR == null || !listyPWR.Any()) throw new ArgumentException("Nie podano listów do wydruku");

            var serwis = new RuchApiService(konto, null);

            // One service instance serves all lists, and they are handled in order. An error
            // response throws out of the loop. Labels for earlier lists are already printed at
            // that point, and later lists are not requested.
            foreach (var list in listyPWR)
            {
                var response = serwis.PobierzWydruk(list.NumerListu);

                if (response.Status == StatusPobraniaEtykiety.Pobrano)
                    Drukowanie.WydrukujEtykietePdf(response.Plik.Zawartosc, list.NumerListu,
                    ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku);
                else
                {
                    throw new KomunikatException("Serwer RUCH zwrócił odpowiedź błedu dla listu: " +
                        $"{list.NumerListu}" + Environment.NewLine + response.Bledy.ZlaczStringi(Environment.NewLine));
                }
            }
        }

        /// <summary>
        /// Sends every NumerListu in one request and prints one PDF under the fixed name
        /// "pwr_zbiorczo". For example, three lists produce one request and one print job. On
        /// failure, the raw server response text is appended to the message instead of the error
        /// list.
        /// </summary>
        public static void DrukujEtykietyZbiorczo(List<ListPWR> listyPWR, KontoPWR konto, UstawieniaWydrukuPWR ustWydruku)
        {
            if (listyPWR == null || !listyPWR.Any()) throw new ArgumentException("Nie podano listów do wydruku");

            var listyZbiorczo = listyPWR.Select(x => x.NumerListu).ToList();
            var pobranie = new RuchApiService(konto, null) .PobierzWydrukZbiorczy(listyZbiorczo);

            if (pobranie.Status == StatusPobraniaEtykiety.Pobrano)
                Drukowanie.WydrukujEtykietePdf(pobranie.Plik.Zawartosc, "pwr_zbiorczo", ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            else
            {
                throw new KomunikatException("Przy wydruku zbiorczym etykiet PWR, serwer RUCHU zwrócił nieoczekiwaną odpowiedź:"
                    + Environment.NewLine + pobranie.Response);
            }
        }

        public static void DrukujDwp(List<ListPWR> listy, KontoPWR wybraneKonto, UstawieniaWydrukuPWR ustawieniaWydruku, Historia historia)
        {
            // This method has no empty-input guard. Each NumerListu is parsed with long.Parse,
            // which throws FormatException on non-numeric text, and the result is then cast to
            // ulong.
            List<ulong> listaNumerow = listy.Select(z => (ulong)long.Parse(z.NumerListu)).ToList();
            var serwis = new RuchApiService(wybraneKonto, null);
            byte[] plikDpp;
            var response = serwis.DrukujDwp(listaNumerow, out plikDpp);
            // A non-empty manifest file is the success test. The response rows are only read when
            // the file arrived.
            if (plikDpp != null && plikDpp.Length > 0)
            {
                // One timestamp taken once is shared by every list, so all closures from one call
                // carry the same time.
                var czasOdpowiedzi = DateTime.Now;
                foreach (var list in listy)
                {
                    // Rows are matched by string equality of PackCodeRUCH against NumerListu, and
                    // the first match wins. Lists without a row keep their previous status and are
                    // not closed.
                    var wiersz = response.Wiersze.Where(z => z.PackCodeRUCH == list.NumerListu).FirstOrDefault();
                    if (wiersz != null)
                    {
                        list.SetZamkniecie(wiersz.ProtocolCode, czasOdpowiedzi);
                        historia.SetStatusZamkniecia(list.ID, StatusAplikacji.Zakonczony.ToString(), czasOdpowiedzi, wiersz.ProtocolCode);
                        list.Status = new RekordStatusu(wiersz.DATA_MOD, wiersz.PackCodeRUCH, "", wiersz.status_opis, wiersz.status, false);
                        historia.SetStatus(list.ID, wiersz.status, wiersz.DATA_MOD, wiersz.status_opis, false);
                    }
                }

                // Printing comes after all status updates. If printing fails, the lists and
                // history already show them as closed.
                Drukowanie.WydrukujDpp(plikDpp, "dpp_paczkawruch", ustawieniaWydruku.WysylajDppDoDrukarki,
                                ustawieniaWydruku.NazwaDrukarkiDpp, ustawieniaWydruku.LiczbaKopiiDpp, AdminPrefs.Instance.ProgramDoWydruku);
            }
            else
            {
                throw new KomunikatException("Przy wydruku manifestu dla Paczkiw RUCH wystąpiły błędy:");
            }
        }
    }
}
