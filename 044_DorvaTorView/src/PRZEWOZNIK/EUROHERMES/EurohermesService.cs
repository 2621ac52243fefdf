/*
 * Sends one Eurohermes shipment and records it. The first ZapiszList turns an exportable source
 * into a ListEurohermes, attaches the source data and passes it to the second overload. When
 * sending succeeds, it writes the resulting history record back to the source. The second overload
 * can show the edit form first. It then submits the list to EurohermesApiService, reopening the
 * form with the returned errors until the list is prepared or the user skips it. On success it
 * stamps the shipment number, stores the list in history, saves the API messages and the fetched
 * label under the new ID, and prints the label when the settings ask for it.
 */
using DorvaTor.External.Eurohermes;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.EUROHERMES;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.View.PRZEWOZNIK.EUROHERMES
{
    class EurohermesService
    {
        public static bool ZapiszList(DorvaTor.Model.PRZEWOZNIK.INTERFEJSY.IEksportowalny doEksportu,  Historia historia, bool czyEdycja,
            KontoEurohermes wybraneKonto, IWindowService windowService, IMessageBoxService messageService,
            IHistoriaSlownikPaczek slownikPaczek, ModelSTD.COMMON.ENUMS.MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {



            // GetList returns the general list type, and the cast throws InvalidCastException if
            // it is not a ListEurohermes.
            ListEurohermes wyslaneDane = (ListEurohermes)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
            wyslaneDane.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(),doEksportu.GetDataImportu(),wybraneKonto);
            bool czyZapisano = ZapiszList(wyslaneDane, historia, czyEdycja, wybraneKonto, windowService, messageService, slownikPaczek, bazaUstawienPlikowych, wyszukiwarkaKontrahentow, zapisywarka);
            if (czyZapisano)
            {
                // This runs only after a successful send, so the source is never given a shipment
                // record for a skipped or failed list.
                DorvaTor.ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow slownikKrajow = DorvaTor.Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(wyslaneDane.GetRekordHistorii(slownikKrajow));
            }
            return czyZapisano;
        }

        public static bool ZapiszList(ListEurohermes list, IHistoriaList dodanieListu, bool czyEdycja,
            KontoEurohermes wybraneKonto, IWindowService windowService, IMessageBoxService messageService,
            IHistoriaSlownikPaczek slownikPaczek,  IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            bool zrealizowanoNadanie = false;
            bool czyPominieto = false;
            MetodaEksportu metoda = MetodyEksportu.Instance.GetMetoda(list.MetodaEksportu);
            StanPrzygotowaniaListu stan = new StanPrzygotowaniaListu();
            
            // In edit mode the user sees the form before the first API call. If they skip there,
            // the loop below never runs and stan stays the newly constructed object.
            if (czyEdycja)
            {
                FormularzListuEurohermesViewModel okno = new FormularzListuEurohermesViewModel(list, string.Empty, true, stan, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                windowService.ShowWindow(okno, "Eurohermes - " + metoda.Nazwa + " - Konto: " + list.NazwaKonta);
                czyPominieto = okno.CzyPominiety;
                list = okno.WyswietlonyList;
            }
            // One service instance, bound to the chosen account, is used both to save the list and
            // to download its label.
            External.Eurohermes.EurohermesApiService service = new EurohermesApiService(wybraneKonto);
            // Each pass submits the current list. A failure reopens the form with the errors
            // joined one per line and takes back the edited list, so the user can correct it and
            // retry, or skip. Setting czyPominieto on success only ends the loop.
            while (czyPominieto == false)
            {
                stan = service.ZapiszList(list);
                if (stan.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    string komunikat = stan.Bledy.ZlaczStringi( Environment.NewLine);
                    FormularzListuEurohermesViewModel okno = new FormularzListuEurohermesViewModel(list, komunikat, true, stan, windowService, messageService, slownikPaczek, wyszukiwarkaKontrahentow);
                     windowService.ShowWindow(okno, "Eurohermes - " + metoda.Nazwa + " - Konto: " + list.NazwaKonta);
                    list = okno.WyswietlonyList;
                    czyPominieto = okno.CzyPominiety; 
                }
                else
                {
                    czyPominieto = true;
                }
            }

           // The status decides the outcome, not czyPominieto, because czyPominieto is also true
           // after a successful send.
           if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(stan.NumerListu, DateTime.Now);
                // DodajList must run first, because the ID it returns is the key under which the
                // messages and the label are saved.
                list.ID = dodanieListu.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
                zrealizowanoNadanie = true;
                UstawieniaWydrukuEurohermes ustawieniaWydruku = bazaUstawienPlikowych.ZPliku<UstawieniaWydrukuEurohermes>(UstawieniaWydrukuEurohermes.NAZWA_PLIKU);
                // The label is requested with the operator's own list id from stan, not the local
                // history ID. A failed download still leaves the return value true, because the
                // shipment is already recorded.
                ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku pobranaEtykieta = service.PobierzEtykiete(stan.IdListuOperator);
                if (pobranaEtykieta.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    zapisywarka.ZapiszEtykiete(list.ID, pobranaEtykieta.Plik);
                    // The label is saved whenever it was downloaded, but it is printed or copied
                    // only when DrukujEtykietePrzyEksporcie is set.
                    if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                    {
                        Model.WYDRUKI.Drukowanie.WydrukujEtykietePdf(pobranaEtykieta.Plik.Zawartosc, pobranaEtykieta.Plik.NumerPaczki, ustawieniaWydruku.WysylajEtykieteDoDrukarki, ustawieniaWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety,AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

           
            return zrealizowanoNadanie;
        }
    }
}
