/*
 * Exports one shipment to TBA. It builds a ListTba from the source's data, tries to save it
 * through ListTbaServece, and while no number comes back it reopens an edit form until a save
 * succeeds or the user skips. On success the number and send time are stamped on the list, it is
 * added to history, the source gets a history record, and the label may be fetched and printed
 * using the print settings and the admin preferences.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEW;
using DorvaTor.View.PRZEWOZNIK.TBA.VIEWMODEL;
using System;

namespace DorvaTor.View.PRZEWOZNIK.TBA
{
    internal class TbaService
    {

        #region Metody publiczne
        public static bool EksportujList(Model.PRZEWOZNIK.INTERFEJSY.IEksportowalny doEksportu,
                                                        string kodDostepu,
                                                        UstawieniaWydrukuTba ustawieniaWydruku,
                                                        bool czyEdycjaPrzedEksportem,
                                                        Historia historia)
        {
            Boolean czyWyeksportowany = false;
            String numerWygenerowany = String.Empty;
            Boolean koniec = false;

            ListTba przygotowanyList = new ListTba();
            // Copies the source data and import date into the new list; the third argument is
            // passed as null.
            przygotowanyList.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), null);

            do
            {

                string komunikatBledu = String.Empty;
                // When editing before export is requested, the first pass skips the save and
                // clears the flag, so the form opens first with an empty error; every later pass
                // saves the edited list.
                if (!czyEdycjaPrzedEksportem)
                {
                    numerWygenerowany = ListTbaServece.ZapiszList(przygotowanyList, kodDostepu, out komunikatBledu);

                }
                else
                {
                    czyEdycjaPrzedEksportem = false;
                }


                // An empty or whitespace number means the save failed or was skipped, so the form
                // shows the error text; the loop ends only when the view model reports the list as
                // skipped, otherwise the edited list is saved again.
                if (String.IsNullOrWhiteSpace(numerWygenerowany))
                {
                    var vm = new FormularzListuTbaViewModel(przygotowanyList, komunikatBledu, false);
                    var f = new FormularzListuTbaView(vm);
                    f.ShowDialog();
                    koniec = vm.CzyPominiety;

                }
                else
                {
                    koniec = true;
                }

            } while (!koniec);

            // A skipped list leaves the number empty, so nothing goes to history and the method
            // returns false.
            if (!String.IsNullOrWhiteSpace(numerWygenerowany))
            {
                przygotowanyList.SetNadanie(numerWygenerowany, DateTime.Now);
                przygotowanyList.MetodaEksportu = DorvaTor.ModelSTD.COMMON.ENUMS.MetodaEksportuEnum.TBA;
                // The ID returned by history is written onto the list before GetRekordHistorii
                // builds the record passed to the source.
                przygotowanyList.ID = historia.DodajList(przygotowanyList);
                var slownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(przygotowanyList.GetRekordHistorii(slownik));

                czyWyeksportowany = true;

                // The label is fetched in the chosen format only after the list is in history;
                // printing, sending to a printer and saving a copy follow the settings and admin
                // preferences.
                if (ustawieniaWydruku.DrukujEtykietePoEksporcie)
                {
                    Drukowanie.WydrukujEtykietePdf(
                                                ListTbaServece.PobierzWydruk(numerWygenerowany, kodDostepu, ustawieniaWydruku.Format),
                                                numerWygenerowany,
                                                ustawieniaWydruku.WysylajEtykieteNaDrukarke,
                                                ustawieniaWydruku.DrukarkaLp,
                                                AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety,
                                                AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                                                AdminPrefs.Instance.ProgramDoWydruku);


                }
            }


            return czyWyeksportowany;
        }




        #endregion Metody
    }
}
