/*
 * Sends a GLS CZ shipment through its API and records the result, much like the GLS flow but with
 * no local validation. Each form is a dialog created and shown here. The first overload builds the
 * list from the source and passes it to the second. After a successful save it writes the dispatch
 * record, built with the caller's country dictionary, back onto the source. The second overload
 * retries the API call, reopening the form with its errors until success or skip. It then writes
 * one history entry per subpackage and may print the label.
 */
using DorvaTor.External.GlsCz;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.Model.COMON;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEW;
using DorvaTor.View.PRZEWOZNIK.GLSCZ.VIEWMODEL;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.GLSCZ
{
    public class GlsCzEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuGlsCz ustawienia, KontoGlsCz wybraneKonto, IHistoriaSlownikPaczek paczki, IHistoriaSlownikKrajow sloKraje, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            ListGlsCz list = doEksportu.GetListGlsCz(wybraneKonto);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            bool zapisano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, paczki, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);

            if (zapisano)
            {
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }

            return zapisano;
        }

        public static bool ZapiszList(ListGlsCz list, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuGlsCz ustawienia, KontoGlsCz wybraneKonto, IHistoriaSlownikPaczek paczki, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool zapisano = false;
            // This flag starts false so the send loop runs when there is no edit step. In edit
            // mode the form's choice carries into the loop, so skipping the edit form means
            // nothing is sent.
            bool pominieto = false;
            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;
            GlsCzApiService service = new GlsCzApiService(wybraneKonto);
            StanPrzygotowaniaListuZEtykieta wynik = new StanPrzygotowaniaListuZEtykieta();
            if (czyEdycja)
            {
                FormularzListuGlsCzViewModel formView = new FormularzListuGlsCzViewModel(list, string.Empty, true, paczki, wynik, windowService, messageService, wyszukiwarkaKontrahentow);
                FormularzListuGlsCzView form = new FormularzListuGlsCzView(formView);
                form.ShowDialog();
                pominieto = formView.CzyPominiety;
                // The form edits this same list; it is read back from the form for sending.
                list = formView.WyswietlonyList;
            }

            // Each pass calls the API. A non-success result reopens the form with the errors
            // joined one per line, and the user either skips or the edited list is sent again.
            while (!pominieto)
            {
                wynik = service.ZapiszList(list, ustawienia.FormatEtykiety);
                if (wynik.Status != StatusPrzygotowaniaListu.PrzygotowanoList && wynik.Status != StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    string komunikat = wynik.Bledy.ZlaczStringi(System.Environment.NewLine);

                    FormularzListuGlsCzViewModel formView = new FormularzListuGlsCzViewModel(list, komunikat, true, paczki, wynik, windowService, messageService, wyszukiwarkaKontrahentow);
                    FormularzListuGlsCzView form = new FormularzListuGlsCzView(formView);
                    form.ShowDialog();
                    pominieto = formView.CzyPominiety;
                }
                else
                {
                    pominieto = true;
                }
            }



            if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList || wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
            {
                // Every subpackage adds its own history entry: its number becomes the dispatch
                // number, and the same messages and label file are saved under the new ID. For
                // example, three subpackages make three entries sharing one label, and list.ID
                // ends as the last one's ID.
                foreach (PrzygotowaniaPodpaczka podpaczka in wynik.Podpaczki)
                {
                    list.SetNadanie(podpaczka.NumerPodpaczki, System.DateTime.Now);
                    list.MetodaEksportu = MetodaEksportuEnum.GlsCz;
                    list.ID = historia.DodajList(list);
                    zapisywarka.ZapiszKomunikaty(list.ID, wynik.GetStanKomunikacji());
                    zapisywarka.ZapiszEtykiete(list.ID, wynik.Plik);
                }

                zapisano = true;

                // The label prints when the setting is on and the status is not the download-error
                // one.
                if (ustawienia.DrukujEtykietePrzyEksporcie && wynik.Status != StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    Drukowanie.WydrukujEtykietePdf(wynik.Plik.Zawartosc, wynik.NumerListu, ustawienia.WysylajEtykieteDoDrukarki, ustawienia.NazwaDrukarkiEtykiet,AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }

            return zapisano;
        }
    }
}
