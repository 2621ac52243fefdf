/*
 * Sends an InPost parcel-locker shipment to the carrier service and records it locally. The first
 * ZapiszList turns an exportable source into a ListPaczkomat and runs the second one. On success
 * it writes the resulting shipment record back to the source. The second one can show the edit
 * form first, then loops. Each pass submits the list; on success it stamps the list with the
 * returned numbers, adds it to the history, stores the service messages and the label, and may
 * print the label. On failure it reopens the form with the errors, so the loop ends only on
 * success or when the user skips the form.
 */
using DorvaTor.External.InPost.Manager;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.View.PRZEWOZNIK.PACZKOMATY
{
    public static class EksportService
    {
        public static bool ZapiszList(IEksportowalny doEksportu, Historia historia, bool edycjaPrzedEksportem, KontoPaczkomaty konto, UstawieniaWydrukuPaczkomaty ustWydruku, MetodaEksportuEnum metoda, DorvaTor.Model.INTERFEJSY.IWindowService windowService, DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService, DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY.IBazaUstawienPlikowych bazaUstawienPlikowych, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, DorvaTor.Model.INTERFEJSY.IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro,DorvaTor.Model.INTERFEJSY.IZapisywanieDanychListu zapisywarka)
        {

            ListPaczkomat list = doEksportu.GetListPaczkomat(metoda,konto,bazaUstawienPlikowych,kontaAllegro);
            // Source data and import date are attached first, so they are already on the list
            // object when it is submitted and added to the history.
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(),doEksportu.GetDataImportu(), konto);
            var wynik = ZapiszList(list, historia, edycjaPrzedEksportem, konto, ustWydruku, metoda, windowService,messageService, wyszukiwarkaKontrahentow, zapisywarka);
            // The source is only updated after a successful save; a skipped form leaves it
            // untouched.
            if (wynik)
            {
                var slownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(slownik));
            }
            return wynik;
        }

        public static bool ZapiszList(ListPaczkomat list, Historia historia, bool edycjaPrzedEksportem, KontoPaczkomaty konto, UstawieniaWydrukuPaczkomaty ustWydruku, MetodaEksportuEnum metoda, DorvaTor.Model.INTERFEJSY.IWindowService windowService, DorvaTor.Model.INTERFEJSY.IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow,DorvaTor.Model.INTERFEJSY.IZapisywanieDanychListu zapisywarka)
        {
            // Set only once the service reports a prepared list, so the result is false whenever
            // the user skips before that.
            var zapisano = false;

            list.GuidKonta = konto.Id;
            var zakonczono = false;
            StanPrzygotowaniaListu stanOdpowiedzi = new StanPrzygotowaniaListu();
            // If the user skips this first form, zakonczono is already true, the loop never runs
            // and nothing is sent.
            if (edycjaPrzedEksportem)
            {
                var okInPostModel = new FormularzListuPaczkomatViewModel(list, string.Empty, stanOdpowiedzi, windowService,messageService, wyszukiwarkaKontrahentow);
                new FormularzListuPaczkomatView(okInPostModel).ShowDialog();
                if (okInPostModel.CzyPominiety)
                    zakonczono = true;
            }
            while (!zakonczono)
            {
                // A new service is built from the account on every attempt.
                var InPostService = new PaczkomatyService(konto);
                stanOdpowiedzi = InPostService.ZapiszList(list, metoda);
                if (stanOdpowiedzi.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    zakonczono = true;
                    zapisano = true;
                    
                    list.SetNadanie(stanOdpowiedzi.NumerListu, System.DateTime.Now);
                    list.KodNadania = stanOdpowiedzi.IdListuOperator;
                    list.MetodaEksportu = metoda;
                    // DodajList supplies the history ID, and it must run before the messages and
                    // label are saved because both are keyed by list.ID.
                    list.ID = historia.DodajList(list);

                    stanOdpowiedzi.IdListuHistoria = list.ID;
                    zapisywarka.ZapiszKomunikaty(list.ID, stanOdpowiedzi.GetStanKomunikacji());
                 
                    var etykieta = InPostService.PobierzPojedynczeEtykiety(stanOdpowiedzi.NumerListu, ustWydruku.Format);
                    // A failed label download does not change the result: the list is already
                    // saved and true is still returned.
                    if (etykieta.Status == StatusPobraniaEtykiety.Pobrano)
                    {
                        zapisywarka.ZapiszEtykiete(list.ID, etykieta.Plik);
                        if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        {
                            Drukowanie.WydrukujEtykietePdf(etykieta.Plik.Zawartosc, stanOdpowiedzi.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, Model.COMON.AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, Model.COMON.AdminPrefs.Instance.SposobZapisuKopiiEtykiety, Model.COMON.AdminPrefs.Instance.ProgramDoWydruku);
                        }
                    }
                }
                else
                {
                    zakonczono = false;

                    StringBuilder bleStringBuilder = new StringBuilder();
                    bleStringBuilder.AppendLine("Serwis Paczkomaty24 zwrócił następujące błędy:");
                    bleStringBuilder.AppendLine(Laczenie.ZlaczStringi(stanOdpowiedzi.Bledy, System.Environment.NewLine));

                    // The same list instance goes back into the form with the joined errors, and
                    // the next loop pass resubmits it. Example: two errors become the header line
                    // followed by both messages, each on its own line.
                    var formularzListuPaczkomat = new FormularzListuPaczkomatViewModel(list, bleStringBuilder.ToString(), stanOdpowiedzi, windowService,messageService, wyszukiwarkaKontrahentow);

                    new FormularzListuPaczkomatView(formularzListuPaczkomat).ShowDialog();

                    if (formularzListuPaczkomat.CzyPominiety)
                        zakonczono = true;
                }
            }
            return zapisano;
        }



    }
}
