/*
 * Exports one shipment to FedEx. It builds a FedEx list record from a document or takes one
 * directly, and can let the user edit it in a form first. It then sends the record to the FedEx
 * API until the API accepts it or the user skips. An accepted list is stored in history and its
 * label is fetched. The document overload wraps the list overload and, on success, writes the
 * resulting history record back to the document. Both overloads return true only when the API
 * accepted the list.
 */
using System.Linq;
using DorvaTor.External.Fedex;
using DorvaTor.Model;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEW;
using DorvaTor.View.PRZEWOZNIK.FEDEX.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.FEDEX
{
    internal class FedExEksportService
    {
        public static bool EksportujList(IEksportowalny doEksportu, UstawieniaWydruku ustawieniaWydruku, bool czyEdycjaPrzedEksportem, 
                                            Historia historia, KontoFedEx konto, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, 
                                            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // The record is created from the document using the FedEx method, the account and the
            // file settings store. The document's own data is then stored on the record for this
            // account.
            var ruchRekord = doEksportu.GetListFedEx(MetodaEksportuEnum.FedEx, konto, bazaUstawienPlikowych);
            ruchRekord.ZapiszDaneZrodla(doEksportu.GetDaneObiektuEksportowalnego(), konto);
            var wynik = EksportujList(ruchRekord, ustawieniaWydruku, czyEdycjaPrzedEksportem, historia, konto, sloPaczek, 
                                            windowService, messageService, wyszukiwarkaKontrahentow, zapisywarka);

            // Only an accepted export marks the document as sent. It does so with the history
            // record built from ruchRekord and the dictionary for inserting shipments.
            if (wynik)
            {
                var slownikKrajow = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(ruchRekord.GetRekordHistorii(slownikKrajow));
            }
            return wynik;
        }

        public static bool EksportujList(RekordListuFedEx list, UstawieniaWydruku ustawieniaWydruku, bool czyEdycjaPrzedEksportem, Historia historia, 
                                            KontoFedEx konto, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, 
                                            IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarka)
        {
            // Account id and name are set on the record before any form is shown or any API call
            // is made.
            list.GuidKonta = konto.Id;
            list.NazwaKonta = konto.Nazwa;
            var wynikEksportu = false;
            var zakonczonoEksport = false;

            var statusPrzygList = new StanPrzygotowaniaListu();
            // When editing is requested, the form opens modally first. Skipping there sets
            // zakonczonoEksport, so the API loop below never runs. Otherwise the list the form
            // returns replaces the one passed in.
            if (czyEdycjaPrzedEksportem)
            {
                var formularzListu = new FormularzListuViewModel(list, string.Empty, false, statusPrzygList, windowService, messageService, sloPaczek, wyszukiwarkaKontrahentow);
                new FormularzListuView(formularzListu).ShowDialog();
                zakonczonoEksport = formularzListu.CzyPominiety;
                list = formularzListu.List;
            }

            var fedexUsluga = new FedexApiService(konto);
            // Each pass sends the current list to FedEx. A rejection shows the errors, one per
            // line, in the same form. The user either corrects the data, which is sent again on
            // the next pass, or skips, which ends the loop with the rejected status left in
            // statusPrzygList.
            while (!zakonczonoEksport)
            {
                statusPrzygList = fedexUsluga.ZapiszList(list);
                if (statusPrzygList.Status != StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    var bledy = statusPrzygList.Bledy.ZlaczStringi(System.Environment.NewLine);
                    var bledneDaneFormularz = new FormularzListuViewModel(list, bledy, false, statusPrzygList, windowService, messageService, sloPaczek, wyszukiwarkaKontrahentow);
                    new FormularzListuView(bledneDaneFormularz).ShowDialog();
                    zakonczonoEksport = bledneDaneFormularz.CzyPominiety;
                    list = bledneDaneFormularz.List;
                }
                else
                {
                    zakonczonoEksport = true;
                }
            }

            // Only an accepted status reaches this block. After a skip in the retry loop, the last
            // rejected status remains, so nothing is stored and false is returned.
            if (statusPrzygList.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                list.SetNadanie(statusPrzygList.NumerListu, System.DateTime.Now);

                // Subpackage numbers returned by FedEx are copied onto the list's packages by
                // position: the first number goes to Paczki[0], the second to Paczki[1], and so
                // on.
                if (statusPrzygList.Podpaczki.Any())
                {
                    for (var iPaczki = 0; iPaczki < statusPrzygList.Podpaczki.Count; iPaczki++)
                    {
                        var podpaczka = statusPrzygList.Podpaczki[iPaczki];
                        list.Paczki[iPaczki].NumerPodpaczki = podpaczka.NumerPodpaczki;
                    }
                }

                list.MetodaEksportu = MetodaEksportuEnum.FedEx;
                // The history entry is added first because its ID is the key for the communication
                // messages and the label file saved next.
                list.ID = historia.DodajList(list);
                zapisywarka.ZapiszKomunikaty(list.ID, statusPrzygList.GetStanKomunikacji());
                // The result is set before the label is fetched, so a failed label download still
                // counts as a successful export.
                wynikEksportu = true;

                // The label is requested by waybill number in the format from the print settings.
                // It is saved under the history ID only when the download succeeded, and printed
                // only if printing after export is also switched on.
                var statusEtykiety = fedexUsluga.PobierzWydruk(statusPrzygList.NumerListu, ustawieniaWydruku.Format);

                if (statusEtykiety.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    zapisywarka.ZapiszEtykiete(list.ID, statusEtykiety.Plik);
                    if (ustawieniaWydruku.DrukujEtykietePoEksporcie)
                    {
                        Drukowanie.WydrukujEtykietePdf(statusEtykiety.Plik.Zawartosc, statusPrzygList.NumerListu, ustawieniaWydruku.WysylajEtykieteNaDrukarke, ustawieniaWydruku.DrukarkaLp,
                                                            AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                    }
                }
            }

            return wynikEksportu;
        }
    }
}
