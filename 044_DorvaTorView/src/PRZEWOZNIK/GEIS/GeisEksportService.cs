/*
 * Exports one shipment to Geis through a service object bound to one account. The constructor
 * takes the account and a saver for messages and labels, and builds a Geis API client from that
 * account. The document overload builds a Geis list from the exportable document, runs the list
 * overload, and on success writes the history record back to the document. The list overload opens
 * an optional edit form, then keeps preparing the list through the API, showing errors in a form
 * after each rejection, until the list is accepted or skipped. An accepted list is added to
 * history, and its messages and labels are saved and printed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using DorvaTor.External.Geis;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.USTAWIENIA;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEW;
using DorvaTor.View.PRZEWOZNIK.GEIS.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.GEIS
{
    public class GeisEksportService
    {
        /// <summary>
        /// These three fields are set once by the constructor and shared by both ZapiszList
        /// overloads.
        /// </summary>
        private KontoGeis _konto;
        private GeisApiService _usluga;
        private IZapisywanieDanychListu _zapisywarka;

        public GeisEksportService(KontoGeis konto, IZapisywanieDanychListu zapisywarka)
        {
            _konto = konto;
            _usluga = new GeisApiService(_konto);
            _zapisywarka = zapisywarka;
        }

        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuGeis ustWydruku, IWindowService windowService, IMessageBoxService messageBox, IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            // The record is created with the caller's export method and this service's account.
            // The document's data is then stored on it before export.
            var rekord = dokument.GetListGeis(metoda, _konto);
            rekord.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            var wynik = ZapiszList(rekord, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, windowService, messageBox, slownikPaczek, wyszukiwarkaKontrahentow);
            // On success the document receives a history record built with the dictionary for
            // inserting shipments.
            if (wynik)
            {
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(rekord.GetRekordHistorii(slownikKrajow));
            }

            return wynik;
        }

        internal bool ZapiszList(ListGeis listGeis, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem,
                                    UstawieniaWydrukuGeis ustWydruku, IWindowService windowService, IMessageBoxService messageBox, 
                                    IHistoriaSlownikPaczek slownikPaczek, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            var wynikKoncowy = false;
            var zakonczonoEksport = false;

            listGeis.GuidKonta = _konto.Id;
            listGeis.NazwaKonta = _konto.Nazwa;
            var statusPrzygList = new StanPrzygotowaniaListu();
            // listKrajow holds the names of active entries of the KodyJednManipulacyjnychGeis
            // dictionary. It is loaded once and passed to every form opened below, including each
            // error form.
            var listKrajow = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.KodyJednManipulacyjnychGeis && x.Audyt.CzyAktywny).Select(x => x.Nazwa).ToList();

            // Unlike a skip in the retry loop, skipping this first form returns false at once,
            // before any API call.
            if (czyEdycjaPrzedEksportem)
            {
                var normalnyFormularz = new FormularzListuGeisViewModel(listGeis, string.Empty, historia, listKrajow, statusPrzygList, windowService, messageBox, czyEdycjaPrzedEksportem, wyszukiwarkaKontrahentow);
                var okno = (Window)new FormularzListuGeisView(normalnyFormularz);
                okno.Title = NazwaFormularza.Get(metoda, _konto);
                okno.ShowDialog();

                if (!normalnyFormularz.CzyPominiety)
                {
                    listGeis = normalnyFormularz.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            }

            // A do-while loop makes sure the list is sent at least once. zakonczonoEksport becomes
            // true on acceptance or when the user skips the error form. It stays false only when
            // the user confirms corrected data.
            do
            {
                statusPrzygList = _usluga.PrzygotujList(listGeis);
                if (statusPrzygList.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    listGeis.SetNadanie(statusPrzygList.NumerListu, DateTime.Now);

                    // Returned subpackage numbers are written onto listGeis.Podpaczki by position,
                    // index 0 to index 0 and so on.
                    if (statusPrzygList.Podpaczki.Any())
                    {
                        for (var iPaczki = 0; iPaczki < statusPrzygList.Podpaczki.Count; iPaczki++)
                        {
                            var podpaczka = statusPrzygList.Podpaczki[iPaczki];
                            listGeis.Podpaczki[iPaczki].NumerPodpaczki = podpaczka.NumerPodpaczki;
                        }
                    }

                    // Adding the list to history assigns the ID used for the messages and labels
                    // saved next. The result is marked true before any label work, so label
                    // problems do not change it.
                    listGeis.ID = historia.DodajList(listGeis);

                    _zapisywarka.ZapiszKomunikaty(listGeis.ID, statusPrzygList.GetStanKomunikacji());
                    wynikKoncowy = true;
                    zakonczonoEksport = true;

                    // The numbers to print depend on the distribution channel. For Parcel, every
                    // subpackage number is used, so three subpackages give three numbers. For
                    // Cargo, only the waybill number is used. Any other channel throws, and by
                    // then the list is already in history with its messages saved.
                    var numerySdoWydruku = new List<string>();
                    if (listGeis.KanalDystrybucji == KanalDystrybucjiGeis.Parcel)
                    {
                        numerySdoWydruku = statusPrzygList.Podpaczki.Select(x => x.NumerPodpaczki).ToList();
                    }
                    else if (listGeis.KanalDystrybucji == KanalDystrybucjiGeis.Cargo)
                    {
                        numerySdoWydruku = new List<string> { statusPrzygList.NumerListu };
                    }
                    else
                    {
                        throw new Exception($"Nieprawidłowy kanał dystrybucji '{listGeis.KanalDystrybucji}'. Nie można ustalić numerów paczek do wydruku.");
                    }

                    // Format, resolution and position come from the Geis print settings. When the
                    // labels are downloaded, all files are saved under the history ID, then each
                    // file is passed to the PDF print helper with the waybill number and printer
                    // settings.
                    var statusEtykiet = _usluga.DrukujEtykiete(listGeis.KanalDystrybucji, numerySdoWydruku, ustWydruku.FormatEtykiety, ustWydruku.RozdzielczoscEtykiety, ustWydruku.PozycjaEtykiety);

                    if (statusEtykiet.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        _zapisywarka.ZapiszEtykiete(listGeis.ID, statusEtykiet.Pliki);
                        foreach (var etykieta in statusEtykiet.Pliki)
                        {
                            Drukowanie.WydrukujEtykietePdf(etykieta.Zawartosc, listGeis.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, 
                                                                        AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }
                else
                {
                    // On rejection the errors are joined one per line and shown in a new form with
                    // the same title. Confirming replaces listGeis with the edited list for the
                    // next pass. Skipping ends the loop with the result still false.
                    var bledy = statusPrzygList.Bledy.ZlaczStringi(Environment.NewLine);
                    var bledneDaneFormularz = new FormularzListuGeisViewModel(listGeis, bledy, historia, listKrajow, statusPrzygList, windowService, messageBox, czyEdycjaPrzedEksportem, wyszukiwarkaKontrahentow);
                    var bledneOkno = (Window)new FormularzListuGeisView(bledneDaneFormularz);
                    bledneOkno.Title = NazwaFormularza.Get(metoda, _konto);
                    bledneOkno.ShowDialog();

                    if (!bledneDaneFormularz.CzyPominiety)
                    {
                        listGeis = bledneDaneFormularz.WyswietlonyList;
                        zakonczonoEksport = false;
                    }
                    else
                    {
                        zakonczonoEksport = true;
                    }
                }

            } while (zakonczonoEksport == false);

            return wynikKoncowy;
        }
    }
}
