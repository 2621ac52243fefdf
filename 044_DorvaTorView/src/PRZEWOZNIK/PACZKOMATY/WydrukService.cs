/*
 * Fetches InPost labels and dispatch manifests from PaczkomatyService and hands the PDF content to
 * the printing helpers. Single labels are fetched one list at a time, the bulk variant sends all
 * list numbers in one request, and DrukujDwp requests a manifest for the given numbers. A failed
 * download is handled the same way in each path: the joined error text is checked for
 * USER_NOT_FOUND, which raises an authorization exception instead of showing a dialog. Other
 * errors are shown in a BladViev window, apart from one manifest error that is thrown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using DorvaTor.External.InPost.Manager;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY
{
    class WydrukService
    {
        

        /// <summary>
        /// Prints the label of one list in the label format from the print settings and returns
        /// straight away on success. The name passed to the printing helper is the parcel number
        /// from the downloaded file.
        /// </summary>
        internal static void DrukujEtykiety(ListPaczkomat listDoWydruku, KontoPaczkomaty set, UstawieniaWydrukuPaczkomaty ustWydruku)
        {
            var paczkomatyService = new PaczkomatyService(set);
            var etykietaOdpowiedz = paczkomatyService.PobierzPojedynczeEtykiety(listDoWydruku.NumerListu, ustWydruku.Format);
            if (etykietaOdpowiedz.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Model.WYDRUKI.Drukowanie.WydrukujEtykietePdf(etykietaOdpowiedz.Plik.Zawartosc, etykietaOdpowiedz.Plik.NumerPaczki, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety, Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                return;
            }

            var bledy = etykietaOdpowiedz.Bledy;
            var wiadomosc = Laczenie.ZlaczStringi(bledy, Environment.NewLine);

            // An authorization failure is thrown to the caller rather than shown here, so the
            // caller decides how to report it.
            if (wiadomosc.Contains("USER_NOT_FOUND"))
            {
                throw KomunikatZOpisemExceptionFactory.PaczkomatyBladAutoryzacji(wiadomosc);
            }
            var bladViev = new BladViev(new BladVievModel(new Exception(wiadomosc)));
            bladViev.ShowDialog();
        }
      
        /// <summary>
        /// One request per list; because an authorization error is thrown, it stops the loop and
        /// the remaining lists are not printed.
        /// </summary>
        internal static void DrukujEtykiety(List<ListPaczkomat> listyDoWydruku, KontoPaczkomaty set, UstawieniaWydrukuPaczkomaty ustWydruku)
        {
            foreach (var zaznaczony in listyDoWydruku)
            {
                DrukujEtykiety(zaznaczony, set, ustWydruku);
            }
        }

        /// <summary>
        /// Builds one combined PDF for all given lists in a single request, using the bulk format
        /// and printer settings, and prints it under a fixed file name. An empty input list sends
        /// nothing.
        /// </summary>
        internal static void DrukujEtykietyZbiorczo(List<ListPaczkomat> listyDoWydruku, KontoPaczkomaty set, UstawieniaWydrukuPaczkomaty ustWydruku)
        {
            List<string> dolaczoneListy = new List<string>();
            foreach (var zaznaczony in listyDoWydruku)
            {
                dolaczoneListy.Add(zaznaczony.NumerListu);
            }
            if (dolaczoneListy.Any())
            {
                PaczkomatyService paczkomatyService = new PaczkomatyService(set);
                var zbiorcza = paczkomatyService.PobierzEtykietyZbiorczo(dolaczoneListy, ustWydruku.FormatZbiorczegoWydruku);
                if (zbiorcza.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    Model.WYDRUKI.Drukowanie.WydrukujDpp(zbiorcza.Plik.Zawartosc, "inpost_paczkomaty_zbiorczy.pdf", ustWydruku.WysylajZbiorczeEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiZbiorczychEtykiet, ustWydruku.LiczbaKopiiDpp, Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                }
                else
                {
                    var bledy = zbiorcza.Bledy;
                    var wiadomosc = Laczenie.ZlaczStringi(bledy, Environment.NewLine);
                    if (wiadomosc.Contains("USER_NOT_FOUND"))
                    {
                        throw KomunikatZOpisemExceptionFactory.PaczkomatyBladAutoryzacji(wiadomosc);
                    }
                    // Unlike the single-label path, this message also carries the raw request and
                    // response for diagnosis.
                    StringBuilder bledString = new StringBuilder();
                    bledString.AppendLine("Serwer InPost zwrócił komunikat błędu");
                    bledString.AppendLine(Laczenie.ZlaczStringi(zbiorcza.Bledy, Environment.NewLine));
                    bledString.AppendLine(string.Empty);
                    bledString.AppendLine("-------- WYWOŁANIE --------");
                    bledString.AppendLine(zbiorcza.Request);
                    bledString.AppendLine(string.Empty);
                    bledString.AppendLine("-------- ODPOWIEDŹ --------");
                    bledString.AppendLine(zbiorcza.Response);
                    var bladViev = new BladViev(new BladVievModel(new Exception(), bledString.ToString()));
                    bladViev.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Requests a dispatch manifest for the given list numbers and prints it. Returns true only
        /// if the manifest was downloaded and sent to printing; nazwaPliku is set even when
        /// numeryLp is empty and nothing is requested.
        /// </summary>
        internal static bool DrukujDwp(List<string> numeryLp, KontoPaczkomaty set, UstawieniaWydrukuPaczkomaty ustWydruku, out string nazwaPliku)
        {
            nazwaPliku = string.Empty;
            bool dodrukowano = false;
            // ToShortDateString follows the current culture, so the date part of the name changes
            // with the regional settings.
            nazwaPliku = "paczkomaty_dpp_" + DateTime.Now.ToShortDateString();
            if (numeryLp.Any())
            {
                PaczkomatyService paczkomatyService = new PaczkomatyService(set);
                var manifest = paczkomatyService.PobierzManifest(numeryLp);
                if (manifest.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    Model.WYDRUKI.Drukowanie.WydrukujDpp(manifest.Plik.Zawartosc, nazwaPliku, ustWydruku.WysylajDppDoDrukarki, ustWydruku.NazwaDrukarkiDpp, ustWydruku.LiczbaKopiiDpp, Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                    dodrukowano = true;
                }
                else
                {
                    var bledy = manifest.Bledy;
                    var wiadomosc = Laczenie.ZlaczStringi(bledy, Environment.NewLine);
                    if (wiadomosc.Contains("USER_NOT_FOUND"))
                    {
                        throw KomunikatZOpisemExceptionFactory.PaczkomatyBladAutoryzacji(wiadomosc);
                    }
                    StringBuilder bledString = new StringBuilder();
                    bledString.AppendLine("Serwer InPost zwrócił komunikat błędu");
                    bledString.AppendLine(Laczenie.ZlaczStringi(manifest.Bledy, Environment.NewLine));
                    // This error is thrown as a KomunikatException with a hint to check for
                    // selected shipments sent from a parcel locker, so no dialog with the request
                    // and response is shown.
                    if (manifest.Bledy.Contains("[132]"))
                    {
                        bledString.AppendLine("Sprawdź czy nie zostały zaznaczone pozycje z opcją nadania w paczkomacie.");
                        throw new KomunikatException(bledString.ToString());
                    }
                    bledString.AppendLine(string.Empty);
                    bledString.AppendLine("-------- WYWOŁANIE --------");
                    bledString.AppendLine(manifest.Request);
                    bledString.AppendLine(string.Empty);
                    bledString.AppendLine("-------- ODPOWIEDŹ --------");
                    bledString.AppendLine(manifest.Response);
                    var bladViev = new BladViev(new BladVievModel(new Exception(), bledString.ToString()));
                    bladViev.ShowDialog();
                }
            }
            return dodrukowano;
        }
    }
}
