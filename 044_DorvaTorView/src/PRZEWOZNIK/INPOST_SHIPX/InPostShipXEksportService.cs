/*
 * Exports a shipment to InPost through the ShipX API, keeping the user in a loop of edit form,
 * submission and follow-up dialogs until the label is prepared, the user gives up or a result
 * needs no more action. The public entry builds the shipment from an exportable object, runs the
 * private loop and, on success, writes a history record back to that object. The loop shares one
 * ShipX service and the last window size across every round. After a successful submission the
 * shipment is stored in history before its label is downloaded, because the label is filed under
 * the history ID.
 */
using System;
using System.Collections.Generic;
using DorvaTor.External.InPost.ShipX;
using DorvaTor.External.InPost.ShipX.MODEL;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.KONWERTERY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.View.COMMON.BLEDY;
using DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL;
using FormularzListuInPostShipXFullViewModel =
    DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX.VIEWMODEL.FormularzListuInPostShipXFullViewModel;

namespace DorvaTor.View.PRZEWOZNIK.INPOST_SHIPX
{
    public static class InPostShipXEksportService
    {


        /// <summary>
        /// Returns true when the shipment ended up in history, either fully prepared or registered
        /// without a number; the exportable object then receives a posting record built from the
        /// final, possibly user-edited, shipment.
        /// </summary>
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool czyEdycja, KontaInPostShipX ustawienia,
            KontoInPostShipX wybraneKonto, MetodaEksportuEnum metoda, UstawieniaWydrukuInPostShipX ustWydruku,
            IWindowService windowService, string katalogZapisuEtykiet, IMessageBoxService messageService, IBazaUstawienPlikowych bazaUstawienPlikowych,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro,
            IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {

            IWyborGabarytuPaczkomatu wybGabaryt = WyborGabarytuPaczkomatuFactory.Get();

            // The parcel-locker size selector is passed in so the source object can fill in the
            // locker size while building the shipment.
            ListInPostShipX list = doEksportu.GetListInPostShipX(metoda, wybraneKonto, bazaUstawienPlikowych, kontaAllegro, wybGabaryt);
            list.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), wybraneKonto);
            // The private overload takes the list by ref, so this line sees the shipment as the
            // user last edited it in the form.
            var stan = ZapiszList(ref list, historia, czyEdycja, doEksportu.CzyDokumentZbiorczy(), ustawienia, wybraneKonto, ustWydruku,
                windowService, katalogZapisuEtykiet, messageService, wyszukiwarkaKontrahentow, zapisywarka, wyborOpakowan, bazaUstawien);

            // A registered shipment with no number also counts as success, because the "save and
            // stop" choice in the loop has already stored it in history and set IdListuHistoria.
            if ((stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList) ||
                (stan != null && stan.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru))
            {
              var slownikRegionow = DorvaTor.Model.SLOWNIKI.IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);

              // The posting record is built from a fresh full copy, with the number, ShipX ID and
              // history ID taken from the returned state, so it matches the row added to history.
              ListInPostShipXFull newList = ListInPostShipXFullKonwerter.Konwertuj(list);
              newList.SetNadanie(stan.NumerListu, DateTime.Now);
              newList.IdShpX = stan.IdListuOperator;
              newList.ID = stan.IdListuHistoria;

              doEksportu.SetNadanie(newList.GetRekordHistorii(slownikRegionow));
              return true;
            }

            return false;
        }

        /// <summary>
        /// Public wrapper for callers that already hold a ListInPostShipX. The list is passed by
        /// value, so any replacement made inside the loop does not reach the caller's variable;
        /// only the returned state carries the result.
        /// </summary>
        public static StanPrzygotowaniaListu ZapiszList(ListInPostShipX list, Historia historia, bool czyEdycja,
            bool czyDoZbioruDokumentow, KontaInPostShipX ustawienia, KontoInPostShipX wybraneKonto,
            UstawieniaWydrukuInPostShipX ustWydruku, IWindowService windowService, string katalogZapisuEtykiet,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka,
            IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            return ZapiszList(ref list, historia, czyEdycja, czyDoZbioruDokumentow, ustawienia, wybraneKonto, ustWydruku,
                windowService, katalogZapisuEtykiet, messageService, wyszukiwarkaKontrahentow, zapisywarka, wyborOpakowan, bazaUstawien);
        }

        /// <summary>
        /// The loop either opens the form or submits; a missing number leads to an inner menu, and
        /// errors the user can fix reopen the form with the messages. It returns the final state,
        /// or null if submission gave no state.
        /// </summary>
        private static StanPrzygotowaniaListu ZapiszList(ref ListInPostShipX list, Historia historia, bool czyEdycja,
            bool czyDoZbioruDokumentow, KontaInPostShipX ustawienia, KontoInPostShipX wybraneKonto,
            UstawieniaWydrukuInPostShipX ustWydruku, IWindowService windowService, string katalogZapisuEtykiet,
            IMessageBoxService messageService,
            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka,
            IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            bool edycja = czyEdycja;
            bool zakoncz = false;
            StanPrzygotowaniaListu stan = null;
            // Zero means no form has been shown yet. The first form opens at 880, and later forms
            // reuse the value returned by the previous ShowWindowResize.
            var windowWYmiary = 0.0;

            // One ShipX client, built from the account token, serves every submission, status
            // check, deletion and label download in this call.
            IKomunikacjaShipX komunikacjaShipX = new KomunikacjaShipX(wybraneKonto.Token);

            InPostApiShipXService shipXService = new InPostApiShipXService(wybraneKonto, komunikacjaShipX, katalogZapisuEtykiet);
            ZasilenieFomularzaListu model = new ZasilenieFomularzaListu() {Stan = stan, SlownikPaczek = historia, WyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow};

            string szablon = String.Empty;
            while (!zakoncz)
            {
                if (edycja)
                {
                    // The form works on a full copy of the list; szablon sits in the same
                    // constructor slot that the error branch fills with joined messages, so an
                    // empty value opens the form without messages.
                    FormularzListuInPostShipXFullViewModel vm = new FormularzListuInPostShipXFullViewModel(ListInPostShipXFullKonwerter.Konwertuj(list), szablon, false, historia, null, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);

                    string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    if (windowWYmiary == 0.0)
                    {
                        windowWYmiary = 880.0;
                    }
                    windowWYmiary = windowService.ShowWindowResize(vm, nazwaFormularza, windowWYmiary);
                    // Skipping the form ends the whole export as cancelled, before anything is
                    // sent to ShipX.
                    if (vm.CzyPominiety)
                    {
                        return new StanPrzygotowaniaListu() {Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika};
                    }
                
                    // The edited full model is converted back, so the next submission sends what
                    // the user saw; edycja is cleared so the form is not shown again on its own.
                    list = ListInPostShipXFullKonwerter.Konwertuj(vm.List);

                    edycja = false;
                }


                szablon = String.Empty;
                stan = shipXService.ZapiszList(list);
                if (stan != null && stan.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    bool wyswietlacKomunikat = false;
                    while (!wyswietlacKomunikat)
                    {
                        // These four actions are always offered, and Anuluj is also the default
                        // answer for the dialog.
                        List<Enum> opcje = new List<Enum>
                        {
                            BrakListuCoDalej.Anuluj, BrakListuCoDalej.SprawdzStatus, BrakListuCoDalej.UsunList, BrakListuCoDalej.UtworzKolejny
                        };
                        // Saving a numberless shipment and stopping is offered only outside a
                        // collective document.
                        if (!czyDoZbioruDokumentow)
                        {
                            opcje.Add(BrakListuCoDalej.ZapiszPrzerwij);
                        }

                        BrakListuCoDalej odp = (BrakListuCoDalej) messageService.ShowWlasny(
                            "List jest zarejestrowany w systemie InPostu  (" + stan.IdListuOperator +
                            "), ale system InPostu nie zdążył nadać jeszcze numeru listu. " + Environment.NewLine +
                            "Wybierz jedną z poniższych czynności." + Environment.NewLine +
                            Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine), "Przygotowanie listu",
                            stan.GetStanKomunikacji(), opcje, BrakListuCoDalej.Anuluj);

                        switch (odp)
                        {
                            case BrakListuCoDalej.Anuluj:
                            {
                                wyswietlacKomunikat = true;
                                stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                                return stan;
                            }
                            case BrakListuCoDalej.SprawdzStatus:
                            {
                                // Old messages are cleared so the re-shown dialog lists only the
                                // result of this check; the check updates stan through ref, and
                                // reaching PrzygotowanoList ends both loops and leads to label
                                // printing.
                                stan.Bledy.Clear();
                                shipXService.SprawdzCzyJestJuzList(list, ref stan);
                                if (stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                                {
                                    wyswietlacKomunikat = true;
                                    zakoncz = true;
                                }
                                break;
                            }
                            case BrakListuCoDalej.ZapiszPrzerwij:
                            {
                                // The shipment goes into history without a number and the method
                                // returns at once, so no label is downloaded.
                                stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                ZapiszListWBazie(list, stan, zapisywarka, historia);
                                return stan;
                            }
                            case BrakListuCoDalej.UsunList:
                            {
                                stan.Bledy.Clear();
                                // When the deletion succeeds, the operator ID is cleared and
                                // edycja reopens the form for a fresh submission; when it fails,
                                // the dialog is shown again with the reason.
                                if (shipXService.UsunList(stan.IdListuOperator, out string bledyUsuwania))
                                {
                                    stan.Bledy.Add("Usunięto list o identyfikatorze: " + stan.IdListuOperator);
                                    stan.IdListuOperator = String.Empty;
                                    stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    wyswietlacKomunikat = true;
                                    edycja = true;
                                }
                                else
                                {
                                    stan.Status = StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru;
                                    stan.Bledy.Add("Nie udało się usunąć listu o identyfikatorze: " + stan.IdListuOperator);
                                    stan.Bledy.Add(bledyUsuwania);
                                }
                                break;
                            }
                            case BrakListuCoDalej.UtworzKolejny:
                            {
                                // UsunList is not called here: the operator ID is cleared and the
                                // form reopens so a new shipment can be submitted.
                                stan.IdListuOperator = String.Empty;
                                wyswietlacKomunikat = true;
                                edycja = true;
                                break;
                            }
                        }
                    }
                }
                else if(stan?.CzyBladDoPoprawy()==true)
                {
                    ListInPostShipXFull listF = ListInPostShipXFullKonwerter.Konwertuj(list);
                    string bledy = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
                    // Unlike the plain edit form, this form gets the joined error text and the
                    // state, so the user can see what to correct.
                    FormularzListuInPostShipXFullViewModel vm = new FormularzListuInPostShipXFullViewModel(listF, bledy, false, historia, stan, windowService, messageService, wyszukiwarkaKontrahentow, wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, bazaUstawien);

                    string nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, wybraneKonto);
                    if (windowWYmiary == 0.0)
                    {
                        windowWYmiary = 880.0;
                    }
                    windowWYmiary = windowService.ShowWindowResize(vm, nazwaFormularza, windowWYmiary);
                    if (vm.CzyPominiety)
                    {
                        stan.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        return stan;
                    }

                    // The loop then resubmits directly, without the plain edit form, because
                    // edycja stays false.
                    list = ListInPostShipXFullKonwerter.Konwertuj(vm.List);
                }
                else
                {
                   
                    // Any other status, success included, ends the loop; only PrzygotowanoList
                    // goes on to storing and printing.
                    zakoncz = true;
                }
            }

            if (stan != null && stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Parcel numbers returned by ShipX are assigned before saving, so history holds
                // them too.
                list.PrzydzielNumeryPaczek(stan.Podpaczki);
                ZapiszListWBazie(list, stan, zapisywarka, historia);
                // Printing must follow ZapiszListWBazie, since the label is downloaded with
                // list.IdShpX and list.NumerListu and filed under list.ID, all set there.
                DrukujEtykiete(list, stan, zapisywarka, shipXService, ustWydruku);
            }

            return stan;
        }


        /// <summary>
        /// Downloads the label in the configured format and type, stores it under the history ID,
        /// and prints it only when printing at export is enabled; a failed download is shown as an
        /// error message instead.
        /// </summary>
        private static void DrukujEtykiete(ListInPostShipX list, StanPrzygotowaniaListu stan,
            IZapisywanieDanychListu zapisywarka, InPostApiShipXService api, UstawieniaWydrukuInPostShipX ustWydruku)
        {
            StanOdpowiedziPobraniaPliku odp = api.PobierzEtykiete(list.IdShpX, list.NumerListu, ustWydruku.FormatEtykiety, ustWydruku.RodzajEtykiety);


            if (odp.Status == StatusPobraniaEtykiety.Pobrano)
            {
                zapisywarka.ZapiszEtykiete(list.ID, odp.Plik);


                if (ustWydruku.DrukujEtykietePrzyEksporcie)
                {
                  WydrukiServiceFactory.GetDlaPP2(AdminPrefs.Instance).Wydrukuj(odp.Plik, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet);
                }
            }
            else
            {
                WyswietlenieBleduService.Wyswietl(new KomunikatZOpisemException("Wystąpił błąd podczas pobierania etykiety do listu " + list.NumerListu, odp));
            }
        }

        /// <summary>
        /// Adds a full copy of the shipment to history and copies the new history ID into stan and
        /// into the short list, so the caller's posting record and the label use the same ID.
        /// </summary>
        private static void ZapiszListWBazie(ListInPostShipX list, StanPrzygotowaniaListu stan,
            IZapisywanieDanychListu zapisywarka, IHistoriaDodajList historia)
        {
            ListInPostShipXFull listFull = ListInPostShipXFullKonwerter.Konwertuj(list);
            listFull.SetNadanie(stan.NumerListu, DateTime.Now);
            listFull.IdShpX = stan.IdListuOperator;
            listFull.ID = historia.DodajList(listFull);

            stan.IdListuHistoria = listFull.ID;

            // The short list gets the same number, posting time source and ShipX ID as the stored
            // copy, because later steps read them from it.
            list.SetNadanie(stan.NumerListu, DateTime.Now);
            list.IdShpX = stan.IdListuOperator;
            list.ID = listFull.ID;
            // The communication log is saved under the history ID just assigned, so it must come
            // after DodajList.
            zapisywarka.ZapiszKomunikaty(list.ID, stan.GetStanKomunikacji());
        }
    }
}
