/*
 * Sends a DHL24 shipment or return shipment to the carrier API, reopening a correction form after
 * each rejected attempt, then records the accepted shipment in history and optionally prints its
 * label. The first ZapiszList takes an exportable source, builds the list type matching the export
 * method, copies source data into it and passes it to one of two overloads. The standard shipment
 * overload also stores API messages and the label file. The return overload downloads labels
 * separately before printing. After a standard shipment succeeds, a return label can be issued by
 * converting the same list into a return list and sending it through the return overload.
 */
using System;
using System.Collections.Generic;
using DorvaTor.External.Dhl;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEWMODEL;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.View.PRZEWOZNIK.DHL24.VIEW;

namespace DorvaTor.View.PRZEWOZNIK.DHL24
{
    public static class Dhl24EksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuDhl24 ustawienia, KontoDhl24 wybraneKonto, IHistoriaSlownikPaczek paczki, IHistoriaSlownikKrajow sloKraje, MetodaEksportuEnum metoda,
            IWindowService windowService, IBazaUstawienPlikowych bazaUstawienPlikowych, bool czyWystawicEtykieteZwrotna, UstawieniaZwrotuDhl ustawieniaZwrotu, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,
            IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            bool zapisano = false;
            // Any method other than Dhl24Zwrot takes the standard shipment path; the else-if
            // branch below handles returns.
            if (metoda != MetodaEksportuEnum.Dhl24Zwrot)
            {
                var list = doEksportu.GetListDhl24(metoda, wybraneKonto, bazaUstawienPlikowych);
                // Source data, import date and account are stored on the list before sending, so
                // they are part of the list object that later goes to historia.DodajList.
                list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);

                zapisano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, paczki, metoda, windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka, wyborOpakowan, bazaUstawien);
                if (zapisano)
                {
                    // The source is marked as dispatched only when the save succeeded; the history
                    // record is built with the country dictionary.
                    doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
                }

                // The return label is attempted only after the main shipment saved. Its result
                // replaces zapisano, so a skipped return makes the whole call return false even
                // though the main shipment is already recorded.
                if (zapisano & czyWystawicEtykieteZwrotna)
                {
                    // The return list is derived from the just-saved shipment and the return
                    // settings, and it is always sent with method Dhl24Zwrot.
                    zapisano = ZapiszList(ListDhlDoListZwrotnyDhl.Konwertuj(list, ustawieniaZwrotu), historia, czyEdycja, ustawienia, wybraneKonto, paczki,MetodaEksportuEnum.Dhl24Zwrot, windowService, messageService, wyszukiwarkaKontrahentow);
                }
            }
            else if (metoda == MetodaEksportuEnum.Dhl24Zwrot)
            {
                // For returns the generic GetList result is cast to ListZwrotnyDhl; an object of
                // any other type throws InvalidCastException here.
                var list = (ListZwrotnyDhl)doEksportu.GetList(metoda, wybraneKonto, bazaUstawienPlikowych);
                list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);
                zapisano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, paczki, metoda, windowService, messageService, wyszukiwarkaKontrahentow);
                if (zapisano)
                {
                    doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
                }
            }
            return zapisano;
        }

        /// <summary>
        /// Stamps the account and label format on the list, then loops sending it to the API until
        /// it is accepted or the user skips it in the correction form. Returns true only when the
        /// API reported PrzygotowanoList.
        /// </summary>
        public static bool ZapiszList(ListDhl24 list, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuDhl24 ustawienia, KontoDhl24 wybraneKonto, IHistoriaSlownikPaczek paczki, MetodaEksportuEnum metoda,
            IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, 
            IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            var zapisano = false;
            var wypelnionyPoprawnie = false;

            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;
            list.FormatEtykiety = ustawienia.FormatEtykiety;
	        var apiService = new Dhl24WebApiService(wybraneKonto);
	        // With czyEdycja true, the first pass skips the API call and checks this freshly
	        // constructed response, so the decision to show the form rests on its initial Status.
	        var odpowiedz = new StanPrzygotowaniaListuZEtykieta();
	        // Zero means the form has not been shown yet. After the first showing it holds the
	        // height returned by the window service, so each reopening uses the last height.
	        double wysokoscOkienka = 0;
			do
            {
                if (!czyEdycja)
                {
	                odpowiedz = apiService.ZapiszList(list);
                }
                else
                {
                    // Cleared so that only the first pass skips the API; every later pass resends
                    // the list.
                    czyEdycja = false;
                }

				if (odpowiedz.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    // API errors are joined one per line and handed to the form.
                    var bledy = odpowiedz.Bledy.ZlaczStringi(Environment.NewLine);
                    // The form receives the same list instance, and the next loop pass sends that
                    // instance again.
                    FormularzListuDhl24ViewModel formularzVM = new FormularzListuDhl24ViewModel(list, false, bledy, paczki, odpowiedz, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);
	                string nazwaOkienka = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
	                if (wysokoscOkienka == 0)
	                {
		                wysokoscOkienka = 880;
	                }
	                wysokoscOkienka = windowService.ShowWindowResize(formularzVM, nazwaOkienka, wysokoscOkienka);
                    // The loop ends only when the form reports CzyPominiety; otherwise the list is
                    // resent. Example: two rejections followed by acceptance mean three API calls
                    // and two form showings.
                    wypelnionyPoprawnie = formularzVM.CzyPominiety;
                }
                else
                {
                    wypelnionyPoprawnie = true;
                }

            } while (!wypelnionyPoprawnie);


            // Reached after either acceptance or a skip; only the accepted case records anything.
            if (odpowiedz.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(odpowiedz.NumerListu, DateTime.Now);

                list.MetodaEksportu = metoda;
                // The ID returned by history must be assigned before the two calls below, which
                // key the stored messages and the label file by it.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, odpowiedz.GetStanKomunikacji());
				zapisywarka.ZapiszEtykiete(list.ID, odpowiedz.Plik);

                zapisano = true;

                // The label file already in the API response is printed directly, using printer
                // settings from ustawienia and label copy options from AdminPrefs.
                if (ustawienia.DrukujEtykietePrzyEksporcie)
                {
	                Drukowanie.WydrukujEtykietePdf(odpowiedz.Plik.Zawartosc, odpowiedz.Plik.NumerPaczki, ustawienia.WysylajEtykieteDoDrukarki,
		                ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }

            return zapisano;
        }
        /// <summary>
        /// Runs the same retry loop as the standard overload, with three differences. It uses the
        /// return form without keeping a window height. It stores no API messages or label file. It
        /// downloads labels by shipment number for printing.
        /// </summary>
        public static bool ZapiszList(ListZwrotnyDhl list, IHistoriaList historia, bool czyEdycja, UstawieniaWydrukuDhl24 ustawienia, KontoDhl24 wybraneKonto, IHistoriaSlownikPaczek paczki, MetodaEksportuEnum metoda,
            IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            var zapisano = false;
            var wypelnionyPoprawnie = false;

            list.GuidKonta = wybraneKonto.Id;
            list.NazwaKonta = wybraneKonto.Nazwa;
            list.FormatEtykiety = ustawienia.FormatEtykiety;
            var apiService = new Dhl24WebApiService(wybraneKonto);
            // As in the standard overload, with czyEdycja true the first pass checks this freshly
            // constructed response instead of calling the API.
            var odpowiedz = new StanPrzygotowaniaListu();
            do
            {
                if (!czyEdycja)
                {
                    odpowiedz = apiService.ZapiszListZwrotny(list);
                }
                else
                {
                    czyEdycja = false;
                }

                if (odpowiedz.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = odpowiedz.Bledy.ZlaczStringi(Environment.NewLine);
					FormularzListuZwrotnegoDhlViewModel formularzVM = new FormularzListuZwrotnegoDhlViewModel(list, false, bledy, paczki, odpowiedz, windowService, messageService, wyszukiwarkaKontrahentow);
                    // The window title carries the account name, and unlike the standard form no
                    // height is carried between showings.
                    windowService.ShowWindow(formularzVM, "DHL list zwrotny - konto: " + wybraneKonto.Nazwa);
                    wypelnionyPoprawnie = formularzVM.CzyPominiety;
                }
                else
                {
                    wypelnionyPoprawnie = true;
                }

            } while (!wypelnionyPoprawnie);

            if (odpowiedz.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(odpowiedz.NumerListu, DateTime.Now);

                list.MetodaEksportu = metoda;
                list.ID = historia.DodajList(list);

                zapisano = true;

                if (ustawienia.DrukujEtykietePrzyEksporcie)
                {
                    // Labels are fetched from the API by list.NumerListu in the configured format,
                    // and every returned file is printed.
                    var response =
                        apiService.PobierzWydruk(new List<string> { list.NumerListu }, ustawienia.FormatEtykiety);
                    foreach (var plikStream in response.Pliki)
                    {
                        Drukowanie.WydrukujEtykietePdf(plikStream.Zawartosc, plikStream.NumerPaczki, ustawienia.WysylajEtykieteDoDrukarki,
                            ustawienia.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            return zapisano;
        }

        
    }
}
