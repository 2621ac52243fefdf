/*
 * Sends Omnisell shipments and handles their labels by combining OmnisellApiService with the edit
 * dialog, the letter history and label storage. Exporting a source document goes through the first
 * ZapiszList overload, which builds a ListOmnisell and passes it to the second. The second
 * overload alternates between the API and the edit form until the shipment is prepared or the user
 * skips. It then stores the letter, its messages and its label, and may print the label.
 * ZamowEtykiete2 and DrukujEtykiete act on an existing letter by its identifier, using the same
 * API service.
 */
using System;
using System.Collections.Generic;
using DorvaTor.External.Omnisell;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.Model.COMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL.ENUMS;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEW;
using DorvaTor.View.PRZEWOZNIK.OMNISELL.VIEWMODEL;

namespace DorvaTor.View.PRZEWOZNIK.OMNISELL
{
    public class OmnisellService
    {
        private KontoOmnisell _konto;
        private OmnisellApiService _usluga; 
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IWyszukiwarkaKontrahentowWZrodlach _wyszukiwarkaKontrahentow;
        private IZapisywanieDanychListu _zapisywarkaDanychListu;

        public OmnisellService(KontoOmnisell konto, string sciezkaZapisuEtykiet, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IZapisywanieDanychListu zapisywarkaDanychListu)
        {
            _windowService = windowService;
            _messageService = messageService;
            _konto = konto;
            _wyszukiwarkaKontrahentow = wyszukiwarkaKontrahentow;
            _zapisywarkaDanychListu = zapisywarkaDanychListu;

            // The API service always gets an account object: without one it is built on a new
            // empty KontoOmnisell, while _konto keeps the value passed in.
            if (konto != null)
                _usluga = new OmnisellApiService(konto, sciezkaZapisuEtykiet);
            else
                _usluga = new OmnisellApiService(new KontoOmnisell(), sciezkaZapisuEtykiet);
        }

        /// <summary>
        /// Builds the letter for this account and records its source data and import date, then
        /// runs the full send flow. Only on success is the dispatch record, built with the country
        /// dictionary, written back to the source.
        /// </summary>
        public bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja,
            UstawieniaWydrukuOmnisell ustawienia, IHistoriaSlownikPaczek paczki, List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajePrzesylki,
            ModelSTD.INTERFEJSY.IHistoriaSlownikKrajow sloKraje)
        {
            var list = doEksportu.GetListOmnisell(_konto);
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), _konto);
            
            bool result = ZapiszList(list, historia, czyEdycja, ustawienia, paczki, rodzajePrzesylki);

            if (result)
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));

            return result;
        }

        /// <summary>
        /// Returns true once the letter is prepared or queued in Omnisell and added to the history,
        /// and false otherwise.
        /// </summary>
        public bool ZapiszList(ListOmnisell list, IHistoriaList historia, bool czyEdycja,
            UstawieniaWydrukuOmnisell ustWydruku, IHistoriaSlownikPaczek paczki, List<ModelSTD.SLOWNIKI.WartoscSlownika> rodzajePrzesylki)
        {
            bool result = false;
            bool czyPominieto = false;

            list.GuidKonta = _konto.Id;
            list.NazwaKonta = _konto.Nazwa;
            
            // Starts as a fresh state so the form and the final status check have an object even
            // when the first dialog is skipped and the API is never called.
            StanPrzygotowaniaListuZEtykieta przygotowanieStan = new StanPrzygotowaniaListuZEtykieta();
            // In edit mode the form appears before the first API call, and skipping it there
            // bypasses the loop entirely.
            if (czyEdycja)
            {
                FormularzListuOmnisellViewModel vm = new FormularzListuOmnisellViewModel(list, true, string.Empty, paczki, rodzajePrzesylki, przygotowanieStan, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                FormularzListuOmnisellView listView = new FormularzListuOmnisellView(vm);
                listView.ShowDialog();
                czyPominieto = vm.CzyPominiety;
                list = vm.WyswietlonyList;
            }

            // Each pass sends the current letter. Success ends the loop; any other status reopens
            // the form with the errors, one per line. Confirming retries with the edited letter,
            // and skipping ends the loop.
            while (!czyPominieto)
            {
                string komunikaty = string.Empty;
                przygotowanieStan = _usluga.UtworzPrzesylke(list);

                if (przygotowanieStan.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    list.Stan = StanListuOmnisell.PrzygotowanyWOmnisell;
                    czyPominieto = true;
                }
                else
                {
                    // A queued shipment also reopens the form. If the user then skips, the check
                    // below still records it, because the last returned status is kept.
                    if (przygotowanieStan.Status == StatusPrzygotowaniaListu.OczekujaceNaPodjecie)
                        list.Stan = StanListuOmnisell.WKolejceDoPrzetworzenia;

                    komunikaty = przygotowanieStan.Bledy.ZlaczStringi(Environment.NewLine);

                    FormularzListuOmnisellViewModel vm = new FormularzListuOmnisellViewModel(list, true, komunikaty, paczki, rodzajePrzesylki, przygotowanieStan, _windowService, _messageService, _wyszukiwarkaKontrahentow);
                    FormularzListuOmnisellView listView = new FormularzListuOmnisellView(vm);
                    listView.ShowDialog();
                    czyPominieto = vm.CzyPominiety;
                    list = vm.WyswietlonyList;
                }
            }

            if (przygotowanieStan.Status == StatusPrzygotowaniaListu.PrzygotowanoList ||
                przygotowanieStan.Status == StatusPrzygotowaniaListu.OczekujaceNaPodjecie)
            {
                list.IdentyfikatorOmnisell = przygotowanieStan.IdListuOperator;

                list.SetNadanie(przygotowanieStan.NumerListu, DateTime.Now);

                list.MetodaEksportu = MetodaEksportuEnum.OmnisellDhl;

                // The history assigns the ID, so this must happen before the messages and the
                // label are saved under it.
                list.ID = historia.DodajList(list);

                _zapisywarkaDanychListu.ZapiszKomunikaty(list.ID, przygotowanieStan.GetStanKomunikacji());

                result = true;

                if (przygotowanieStan.Plik != null)
                    _zapisywarkaDanychListu.ZapiszEtykiete(list.ID, przygotowanieStan.Plik);

                // Printing needs a fully prepared shipment, printing on export enabled, and a
                // label file. The copy path, save mode and print program come from the admin
                // preferences.
                if (przygotowanieStan.Status == StatusPrzygotowaniaListu.PrzygotowanoList &&
                    ustWydruku.DrukujEtykietePrzyEksporcie && przygotowanieStan.Plik != null)
                {
                    Drukowanie.WydrukujEtykietePdf(przygotowanieStan.Plik.Zawartosc, przygotowanieStan.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki,
                        ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the package number of the ordered label file, or null when the response carries
        /// no file.
        /// </summary>
        public string ZamowEtykiete2(string identyfikatorListu)
        {
            return _usluga.ZamowEtykiete(identyfikatorListu).Plik?.NumerPaczki;
        }

        /// <summary>
        /// Prints only when the download status is Pobrano; any other status does nothing and
        /// reports nothing.
        /// </summary>
        public void DrukujEtykiete(string identyfikatorListu, UstawieniaWydrukuOmnisell ustWydruku)
        {
            StanOdpowiedziPobraniaPliku przygotowanieStan = _usluga.PobierzEtykiete(identyfikatorListu);

            if (przygotowanieStan.Status == StatusPobraniaEtykiety.Pobrano)
            {
                Drukowanie.WydrukujEtykietePdf(przygotowanieStan.Plik.Zawartosc, przygotowanieStan.Plik.NumerPaczki, ustWydruku.WysylajEtykieteDoDrukarki,
                    ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
            }
        }

    }
}
