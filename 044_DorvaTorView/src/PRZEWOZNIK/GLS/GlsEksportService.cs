/*
 * Turns a source object into a GLS shipment and registers it through the GLS API, asking the user
 * to fix or skip it in a form when needed. The first overload builds the shipment from the source
 * and passes it to the second. If the shipment is saved, the first overload writes the resulting
 * dispatch record back onto the source. The second overload runs validation and the API call in a
 * loop that reopens the form until the shipment succeeds or is skipped. On success it stores the
 * shipment in history, saves the messages and label, and may print the label.
 */
using DorvaTor.External.Gls;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.WALIDACJE;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.GLS.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.GLS
{
    public static class GlsEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, UstawieniaGls ustawienia, KontoGls wybraneKonto, UstawieniaWydrukuGls ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien, List<MapowanieWalidacji> walidacje, MetodaEksportuEnum metoda)
        {
            // The cast throws if GetList returns anything other than a ListGls.
            ListGls list = (ListGls)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
            // The source data is attached before any form or API call, so it travels with the list
            // into history.
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            bool zapisano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, ustWydruku, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka, wyborOpakowan, bazaUstawien, walidacje);

            if (zapisano)
            {
                // The source gets its dispatch record only after a successful save. The record is
                // built using the country dictionary that the factory picks for this history.
                IHistoriaSlownikKrajow sloKraje = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }

            return zapisano;
        }

        public static bool ZapiszList(ListGls list, Historia historia, bool czyEdycja, UstawieniaGls ustawienia, KontoGls wybraneKonto, UstawieniaWydrukuGls ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien, List<MapowanieWalidacji> walidacje)
        {
            bool zapisano = false;
            // The account is stamped on before the form and the send, so the list that goes into
            // history names the account it was sent with.
            list.NazwaKonta = wybraneKonto.Nazwa;
            list.GuidKonta = wybraneKonto.Id;

            bool pominieto;
            GlsPlApiService service = new GlsPlApiService(wybraneKonto);
            StanPrzygotowaniaListuZEtykieta wynik = new StanPrzygotowaniaListuZEtykieta();
            // This is the form window height, shared across every time the form opens in this
            // call. It starts at 0, so the first form opens at 880. After that, whatever height
            // ShowWindowResize returns is reused, so a size the user set carries over to later
            // retries.
            double wysokoscWindow = 0;
            string komunikat = string.Empty;
            // In edit mode the form appears once before anything is sent. Skipping it returns
            // false without calling the API or touching history.
            if (czyEdycja)
            {
                FormularzListuGlsViewModel formView = new FormularzListuGlsViewModel(list, komunikat, true, historia, wynik, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                if (wysokoscWindow == 0)
                {
                    wysokoscWindow = 880;
                }

                wysokoscWindow = windowService.ShowWindowResize(formView, nazwaFormularza, wysokoscWindow);
                if (formView.CzyPominiety)
                {
                    return false;
                }
                else
                {
                    list = formView.List;
                }
            }

            // Each pass validates locally first, and only an error-free list is sent to the API.
            // Local errors go into wynik instead, so they reach the user through the same reopened
            // form as API errors. The loop ends only on one of the two success statuses or when
            // the user skips the form.
            WalidacjaGls walidacjaGls = new WalidacjaGls(walidacje);
            do
            {
                List<string> bledyWalidacjiLoc = walidacjaGls.Waliduj(list);
                if (!bledyWalidacjiLoc.Any())
                {
                    wynik = service.ZapiszList(list, ustWydruku.FormatEtykiety);
                }
                else
                {
                    wynik.UstawBledyWalidacjiWlasnej(bledyWalidacjiLoc);
                }

                // Any other status reopens the form with every error joined one per line. The form
                // works on the current list, so the next pass validates and sends the edited data.
                if (wynik.Status != StatusPrzygotowaniaListu.PrzygotowanoList && wynik.Status != StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
                {
                    komunikat = wynik.Bledy.ZlaczStringi(Environment.NewLine);

                    FormularzListuGlsViewModel formView = new FormularzListuGlsViewModel(list, komunikat, true, historia, wynik, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
                    string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    if (wysokoscWindow == 0)
                    {
                        wysokoscWindow = 880;
                    }

                    wysokoscWindow = windowService.ShowWindowResize(formView, nazwaFormularza, wysokoscWindow);
                    pominieto = formView.CzyPominiety;
                }
                else
                {
                    // A success status sets the skip flag only to leave the loop. The status check
                    // below decides whether anything is saved.
                    pominieto = true;
                }
            }
            while (!pominieto);



            // Saving happens only when the last result carries one of the two success statuses.
            if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList || wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania)
            {
                // The operator's id is used only when it is present, and Convert.ToInt32 throws if
                // it is not numeric.
                if (!string.IsNullOrWhiteSpace(wynik.IdListuOperator))
                {
                    list.IdPrzygotowalni = Convert.ToInt32(wynik.IdListuOperator);
                }

                list.NumerListu = wynik.NumerListu;
                list.SetNadanie(wynik.NumerListu, DateTime.Now);
                // The ID returned by history becomes the key for the saved messages and the label.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, wynik.GetStanKomunikacji());
                if (wynik.Plik != null)
                {
                    zapisywarka.ZapiszEtykiete(list.ID, wynik.Plik);
                }

                zapisano = true;

                // Printing requires a fully prepared list, excluding the download-error status. It
                // also requires neither pick-up service and the print-on-export setting to be on.
                if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList && !list.Uslugi.PickAndShip && !list.Uslugi.PickAndReturn && ustWydruku.DrukujEtykietePrzyEksporcie)
                {
                    Drukowanie.WydrukujEtykietePdf(wynik.Plik.Zawartosc, wynik.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }

            return zapisano;
        }
    }
}
