/*
 * Exports one GLS CZ shipment and records it. The first ZapiszList builds the shipment and its
 * source data from an exportable item and passes it to the second. On success it hands the
 * resulting history record back to that item. The second may open the shipment form first, then
 * sends the shipment through GlsCzApiService, reopening the form with the returned errors until
 * the API accepts it or the user skips. On acceptance it adds history entries, stores messages and
 * the label file, and may print the label PDF.
 */
using DorvaTor.External.GlsCz;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using System;
using DorvaTor.Model.COMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ
{
    public class GlsCzService
    {
        /// <summary>
        /// Returns the same flag as the second overload; SetNadanie on the source runs only when
        /// that flag is true, so a skipped or rejected export leaves the source unmarked.
        /// </summary>
        public static bool ZapiszList(
            IEksportowalny doEksportu, //Przekazanie eksportowalnego z kontrolki
            IHistoriaList historia, //Przekazanie DataContext Historii
            bool czyEdycja,
            UstawieniaWydrukuGlsCz ustawienia, //DataContext ustawień
            KontoGlsCz wybraneKonto, //Wybrane konto (dla respnse)
            IHistoriaSlownikPaczek paczki,//Ustawienia, paczki (dla response)
            IHistoriaSlownikKrajow sloKraje, // kraje (dla response)
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka
        )
        {
            var list = doEksportu.GetListGlsCz(wybraneKonto);
            // Source data and import date are stored on the shipment before it is edited, sent and
            // added to history.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);
            var wynik = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto,
                paczki, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);
            if (wynik)
            {
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }
            return wynik;
        }
        /// <summary>
        /// Walidacja i eksport
        /// </summary>
        /// <param name="list"></param>
        /// <param name="ustawienia"></param>
        /// <param name="wybraneKonto"></param>
        /// <param name="paczki"></param>
        /// <returns></returns>
        public static bool ZapiszList(
            ListGlsCz list,
            IHistoriaList historia, //Przekazanie DataContext Historii
            bool czyEdycja,
            UstawieniaWydrukuGlsCz ustawienia, //DataContext ustawień
            KontoGlsCz wybraneKonto, //Wybrane konto (dla respnse)
            IHistoriaSlownikPaczek paczki,//Ustawienia, paczki (dla response)
            IWindowService windowService,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka
            )
        {
            var czyZapisano = false;
            var pominietoWalidacje = false;

            // The account identity is written onto the shipment here, so it is present both in the
            // API call and in every history entry added below.
            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;

            var api = new GlsCzApiService(wybraneKonto);
            var odpowiedzEksportu = new StanPrzygotowaniaListuZEtykieta();

            // In edit mode the user sees the form before any API call; if the form reports it was
            // skipped, the loop below never runs and nothing is sent.
            if (czyEdycja)
            {
                var wyswietlenieListu = new FormularzListuGlsCzViewModel(list, "",
                    true, paczki,
                    odpowiedzEksportu, windowService, messageService, wyszukiwarkaKontrahentow);
                var view = new FormularzListuGlsCzView(wyswietlenieListu);
                view.ShowDialog();
                pominietoWalidacje = wyswietlenieListu.CzyPominiety;
                list = wyswietlenieListu.WyswietlonyList;
            }

            while (!pominietoWalidacje)
            {
                // Each pass sends the current shipment with the label format from the settings;
                // either accepted status ends the loop.
                odpowiedzEksportu = api.ZapiszList(list, ustawienia.FormatEtykiety);

                if (odpowiedzEksportu.Status != StatusPrzygotowaniaListu.PrzygotowanoList &&
                    odpowiedzEksportu.Status != StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    // Errors are joined one per line and shown in the modal form; its skip flag
                    // decides whether another attempt is made.
                    string listBledowPrzyPobieraniuDanychPaczki = Laczenie.ZlaczStringi(odpowiedzEksportu.Bledy, Environment.NewLine);

                    var wyswietlenieListu = new FormularzListuGlsCzViewModel(list, listBledowPrzyPobieraniuDanychPaczki,
                        true, paczki,
                        odpowiedzEksportu, windowService, messageService, wyszukiwarkaKontrahentow);
                    var view = new FormularzListuGlsCzView(wyswietlenieListu);
                    view.ShowDialog();
                    pominietoWalidacje = wyswietlenieListu.CzyPominiety;
                }
                else
                {
                    pominietoWalidacje = true;
                }

            }

            // Reached after acceptance or after a skip; only the two accepted statuses lead to
            // saving, so skipping after a rejection returns false.
            if (odpowiedzEksportu.Status == StatusPrzygotowaniaListu.PrzygotowanoList ||
                odpowiedzEksportu.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
            {


                // One history entry per sub-parcel: the same shipment object is stamped with each
                // sub-parcel number and added again, and list.ID is overwritten with each new ID.
                // With three sub-parcels there are three entries, each with the same messages and
                // label file; with none, nothing is stored but the result is still true.
                foreach (var itemPodpaczka in odpowiedzEksportu.Podpaczki)
                {
                    list.SetNadanie(itemPodpaczka.NumerPodpaczki, DateTime.Now);
                    list.MetodaEksportu = MetodaEksportuEnum.GlsCz;
                    list.ID = historia.DodajList(list);
                    zapisywarka.ZapiszKomunikaty(list.ID, odpowiedzEksportu.GetStanKomunikacji());
                    zapisywarka.ZapiszEtykiete(list.ID, odpowiedzEksportu.Plik);

                }
                czyZapisano = true;

                // Printing needs the settings switch and is skipped for
                // PrzygotowanoListBladPobrania, even though that status still counts as saved;
                // printer and copy options come from the settings and AdminPrefs.
                if (ustawienia.DrukujEtykietePrzyEksporcie && odpowiedzEksportu.Status != StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    Drukowanie.WydrukujEtykietePdf(
                    odpowiedzEksportu.Plik.Zawartosc,
                    odpowiedzEksportu.NumerListu,
                    ustawienia.WysylajEtykieteDoDrukarki,
                    ustawienia.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                    AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            return czyZapisano;
        }

    }

}
