/*
 * Sends a Eurohermes shipment to the carrier API and records it in the history. With czyEdycja
 * set, the form opens once before any API call. The loop then calls the API and reopens the form
 * on each failure until it succeeds or the user skips. After each display the form's
 * WyswietlonyList replaces the working list. On success the shipment and its messages are stored,
 * and then the label is fetched by the operator's id, saved, and printed if the file-based print
 * settings ask for it.
 */
using System;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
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
using DorvaTor.External.Eurohermes;
using DorvaTor.Model.COMON;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    internal class EurohermesEksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia,bool czyEdycja, KontoEurohermes wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // The cast assumes GetList returns a Eurohermes shipment for this method; any other
            // type throws InvalidCastException.
            var list = (ListEurohermes)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);

            // The history object is cast to IHistoriaList for storing the shipment. Later it is
            // used as a Historia to get the country dictionary for the dispatch record.
            var dodanoList = ZapiszList(list, (IHistoriaList)historia, czyEdycja, wybraneKonto, windowService, messageService, slownikPaczek, bazaUstawienPlikowych, wyszukiwarkaKontrahentow, zapisywarka);

            if (dodanoList)
            {
                var sloKraje = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }

            return dodanoList;
        }
        public static bool ZapiszList(ListEurohermes list, IHistoriaList dodanieListu,bool czyEdycja, KontoEurohermes wybraneKonto, IWindowService windowService, IMessageBoxService messageService, IHistoriaSlownikPaczek slownikPaczek, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)

        {
            var czyDodanoList = false;
            var saPominieteWymagane = false;
            // The export method description is looked up only to build the form's window title.
            var metodaEksportu = MetodyEksportu.Instance.GetMetoda(list.MetodaEksportu);

            var status = new StanPrzygotowaniaListu();

            // The pre-export edit is a separate step before the loop. If the user skips here, the
            // loop is never entered and the API is not called.
            if (czyEdycja)
            {
                var wyswietlarnaListu = new FormularzListuEurohermesViewModel(list, string.Empty, true,status, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);

                windowService.ShowWindow(wyswietlarnaListu, "Eurohermes - " + metodaEksportu.Nazwa + " - Konto: " + list.NazwaKonta);

                saPominieteWymagane = wyswietlarnaListu.CzyPominiety;

                // The form may return a different list object, so the working reference is updated
                // from it before anything is sent.
                list = wyswietlarnaListu.WyswietlonyList;
            }

            var pobierarzUslugi = new EurohermesApiService(wybraneKonto);



            // Unlike the DHL and DPD flows, this loop always calls the API at the start of each
            // pass. The pre-export edit has already happened.
            while (saPominieteWymagane == false)
            {
                status = pobierarzUslugi.ZapiszList(list);

                if (status.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = status.Bledy.ZlaczStringi(Environment.NewLine);

                    var wyswietlarnaListu = new FormularzListuEurohermesViewModel(list, bledy, true, status, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                    windowService.ShowWindow(wyswietlarnaListu, "Eurohermes - " + metodaEksportu.Nazwa + " - Konto: " + list.NazwaKonta);

                    // The list is taken back from the form after each failed attempt, so the next
                    // API call sends the edited shipment.
                    list = wyswietlarnaListu.WyswietlonyList;
                    saPominieteWymagane = wyswietlarnaListu.CzyPominiety;
                }
                else
                {
                    saPominieteWymagane = true;
                }
            }

            if (status.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(status.NumerListu, DateTime.Now);

                list.ID = dodanieListu.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, status.GetStanKomunikacji());
                czyDodanoList = true;

                // The print settings are read from their settings file on each successful save,
                // not passed in by the caller.
                var ustawieniaWydruku = bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuEurohermes>(UstawieniaWydrukuEurohermes.NAZWA_PLIKU);

                // The label is fetched by the operator-side id from the save result, in a separate
                // call after the shipment is stored.
                var etykiety = pobierarzUslugi.PobierzEtykiete(status.IdListuOperator);

                if (etykiety.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    // The label is saved whenever it was fetched, even with printing off. A failed
                    // fetch leaves the shipment stored and the method returning true.
                    zapisywarka.ZapiszEtykiete(list.ID, etykiety.Plik);
                    if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                    {
                        Drukowanie.WydrukujEtykietePdf(etykiety.Plik.Zawartosc, etykiety.Plik.NumerPaczki,ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet,AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,AdminPrefs.Instance.SposobZapisuKopiiEtykiety,AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            return czyDodanoList;
        }
    }
}
