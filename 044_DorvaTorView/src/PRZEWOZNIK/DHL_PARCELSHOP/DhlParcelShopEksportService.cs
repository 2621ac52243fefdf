/*
 * Sends a DHL ParcelShop shipment to the carrier API and records it in the history. The form is
 * shown again after each failure until the call succeeds or the user skips. The first ZapiszList
 * overload builds the shipment from an exportable document and hands it to the second overload. On
 * success it writes the dispatch record back to the document. The second overload alternates API
 * calls with form edits. It then stores the shipment, its messages and its label, and prints the
 * label if the settings ask for it.
 */
using System;
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.COMMON.OKNA;
using DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.DHL_PARCELSHOP
{
    public static class DhlParcelShopEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuDhlParcelShop ustawienia, KontoDhlParcelShop wybraneKonto, IHistoriaSlownikPaczek paczki, IHistoriaSlownikKrajow sloKraje, MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawien, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // The shipment is built from the document using the chosen method, account and file
            // settings, and it keeps the document's source data. The history record can then be
            // tied back to that document.
            var list = doEksportu.GetListDhlParcelShop(metoda, wybraneKonto, bazaUstawien);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);

            var dodanoList = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, paczki, metoda, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka); 

            if (dodanoList)
            {
                // The document gets a dispatch record only when the shipment was stored, so a
                // skipped or failed export leaves the document unchanged.
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }

            return dodanoList;
        }

        public static bool ZapiszList(ListDhlParcelShop list, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuDhlParcelShop ustawienia, KontoDhlParcelShop wybraneKonto, IHistoriaSlownikPaczek paczki, MetodaEksportuEnum metoda, IWindowService windowService, IMessageBoxService messageService,  IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool dodanoList = false;
            bool saPominieteWymagane = false;

            // The account id is stamped on the shipment before any API call, so the stored history
            // entry names the account used.
            list.GuidKonta = wybraneKonto.Id;

            var pobierarzUslugi = new DhlParcelShopApiService(wybraneKonto);

            var wynikZapisu = new StanPrzygotowaniaListuZEtykieta();

            // On the first pass with czyEdycja set, the API is not called. The freshly created
            // wynikZapisu decides whether the form opens, so the user can edit before the first
            // submission. czyEdycja is then cleared so that every later pass calls the API.
            do
            {
                if (!czyEdycja)
                {                   
                    wynikZapisu = pobierarzUslugi.ZapiszList(list);
                }
                else
                {
                    czyEdycja = false;
                }

                if (wynikZapisu.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // Errors from the last attempt are joined one per line and shown in the form.
                    // The form edits the same list object, so the next API call sends the
                    // corrected data.
                    var wSiwndowService = WindowServiceFactory.DlaFormularzaListu();

                    var bledy = wynikZapisu.Bledy.ZlaczStringi(Environment.NewLine);

                    var wyswietlarnaListu = new VIEWMODEL.FormularzListuDhlParcelShopViewModel(list, false, bledy, paczki, pobierarzUslugi, wynikZapisu, windowService, messageService, wyszukiwarkaKontrahentow);
                    wSiwndowService.ShowWindow(wyswietlarnaListu, "DHL ParcelShop - formularz listu");

                    // The loop repeats after the form closes unless the user chose to skip. A skip
                    // ends the loop with a failed result.
                    saPominieteWymagane = wyswietlarnaListu.CzyPominiety;
                }
                else
                {
                    // Success also ends the loop. This flag just means "stop retrying", not that
                    // anything was skipped.
                    saPominieteWymagane = true;
                }
            } while (saPominieteWymagane == false);

            // The loop ends either on success or on a skip. Only success stores anything, so a
            // skip returns false.
            if (wynikZapisu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(wynikZapisu.NumerListu, DateTime.Now);
                list.MetodaEksportu = metoda;

                // The id returned by the history is needed before the messages and the label can
                // be saved against this shipment.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, wynikZapisu.GetStanKomunikacji());
                zapisywarka.ZapiszEtykiete(list.ID, wynikZapisu.Plik);

                dodanoList = true;

                // The label PDF from the save response is printed or sent to the printer, with
                // copy-saving options taken from the global admin preferences.
                if (ustawienia.DrukujEtykietePrzyEksporcie)
                {
                    Drukowanie.WydrukujEtykietePdf(wynikZapisu.Plik.Zawartosc, wynikZapisu.Plik.NumerPaczki,ustawienia.WysylajEtykieteDoDrukarki, ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,AdminPrefs.Instance.SposobZapisuKopiiEtykiety,AdminPrefs.Instance.ProgramDoWydruku);
                }
            }

            return dodanoList;
        }
    }
}
