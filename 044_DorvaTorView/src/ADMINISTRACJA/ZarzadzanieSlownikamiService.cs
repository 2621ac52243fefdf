/*
 * Opens the window for one dictionary (Slownik), choosing the model, view model and window by the
 * dictionary's ID, and then may remind the user to restart client workstations. PodgladSlownika
 * and EdycjaSlownika only set the preview flag and delegate to OtworzSlownik. Each branch first
 * loads the dictionary's values through one of the injected services, then shows the window either
 * modally with ShowDialog or through IWindowService.ShowWindow. After the window returns, the
 * branch sets a flag saying whether changes may have been made, and that flag decides whether the
 * restart reminder is shown.
 */
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;

using DorvaTor.Model.SLOWNIKI.INTERFEJSY;
using DorvaTor.ModelSTD.HISTORIA.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.SLOWNIKI.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.COMON.RODZAJE;
using DorvaTor.View.SLOWNIKI.VIEW;
using DorvaTor.View.SLOWNIKI.VIEWMODEL;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.ADMINISTRACJA
{
    public class ZarzadzanieSlownikamiService
    {
      
        IMessageBoxService _messageService;
        IWindowService _windowService;
        IHistoriaSlowniki _zarzadzanie;
        IHistoriaSlownikiOdczyt _slownikiOdczyt;
        IHistoriaKraje _zarzadzanieKraje;
        IhistoriaPobieranieKrajow _pobieranieKraje;
        IHistoriaSlownikPaczek _zarzadzaniePaczki;
        IHistoriaStawkiPodatkow _stawkiPodatkow;
        IHistoriaOgolna _historiaOgolna;
        IBazaUstawien _bazaUstawien;
        /// <summary>
        /// Only stores the services and does no null checks, so a null service fails only when the
        /// branch that uses it runs.
        /// </summary>
        public ZarzadzanieSlownikamiService(IMessageBoxService messageService, IWindowService windowService, IHistoriaSlowniki zarzadzanie
            , IHistoriaKraje zarzadzanieKraje, IhistoriaPobieranieKrajow pobieranieKraje, IHistoriaSlownikPaczek zarzadzaniePaczki,
            IHistoriaSlownikiOdczyt slownikiOdczyt, IHistoriaStawkiPodatkow stawkiPodatkow, IHistoriaOgolna historiaOgolna, IBazaUstawien bazaUstawien)
        {
            _messageService = messageService;
            _windowService = windowService;
            _zarzadzanie = zarzadzanie;
            _zarzadzanieKraje = zarzadzanieKraje;
            _pobieranieKraje = pobieranieKraje;
            _zarzadzaniePaczki = zarzadzaniePaczki;
            _slownikiOdczyt = slownikiOdczyt;
            _stawkiPodatkow = stawkiPodatkow;
            _historiaOgolna = historiaOgolna;
            _bazaUstawien = bazaUstawien;
        }
        public void PodgladSlownika(Slownik slownikDoPodgladu)
        {
            OtworzSlownik(slownikDoPodgladu, true);
        }

        public void EdycjaSlownika(Slownik slownikDoPodgladu)
        {
            OtworzSlownik(slownikDoPodgladu, false);
        }


        /// <summary>
        /// IDs of the known special dictionaries pick a dedicated editor, and any other ID falls
        /// through to the generic SlownikProsty editor. Branches do not agree on how they set
        /// czyZaktualizowano. Countries, packages, Raben packaging, postcode exclusions and the
        /// package-type mapping read CzyZapisany from the view model. The VAT and generic branches
        /// assume an update whenever the window is not a preview, so with czyPodglad false the
        /// reminder appears even if the user saved nothing.
        /// </summary>
        public void OtworzSlownik(Slownik slownikDoOtwarcia, bool czyPodglad)
        {
            bool czyZaktualizowano;
            if (slownikDoOtwarcia.ID == (int)SlownikDefionowany.SlownikKrajow)
            {
                // The editor gets the result of Clone() rather than the instance passed in, unlike
                // the generic branch, which hands over slownikDoOtwarcia itself.
                SlownikKrajow sk = new SlownikKrajow((Slownik)slownikDoOtwarcia.Clone());
                sk.Kraje = _pobieranieKraje.PobierzKraje();
                SlownikKrajowViewModel skVM = new SlownikKrajowViewModel(sk, _zarzadzanieKraje, czyPodglad);
                Window okno = new SlownikKrajowView(skVM);
                okno.ShowDialog();

                // ShowDialog blocks until the window closes, so CzyZapisany already holds the
                // outcome of the editing session here.
                czyZaktualizowano = skVM.CzyZapisany;
            }
            else if (slownikDoOtwarcia.ID == (int)SlownikDefionowany.SlownikStawekVat)
            {
                SlownikStawekPodatku ssp = new SlownikStawekPodatku((Slownik)slownikDoOtwarcia.Clone());
                ssp.Stawki = _stawkiPodatkow.PobierzStawkiVAT();

                SlownikStawekPodatkuViewModel sspVM = new SlownikStawekPodatkuViewModel(ssp, _stawkiPodatkow, czyPodglad);
                Window okno = new SlownikStawekPodatkuView(sspVM);
                okno.ShowDialog();

                czyZaktualizowano = !czyPodglad;
            }
            else if (slownikDoOtwarcia.ID == (int)SlownikDefionowany.SlownikPaczek)
            {
                SlownikPaczek sp = new SlownikPaczek((Slownik)slownikDoOtwarcia.Clone());
                sp.Wartosci = _zarzadzaniePaczki.PobierzWartosciSlownikaPaczek();

                SlownikPaczekViewModel spVM = new SlownikPaczekViewModel(sp, czyPodglad, _zarzadzaniePaczki);
                Window okno = new SlownikPaczekView(spVM);
                okno.ShowDialog();

                czyZaktualizowano = spVM.CzyZapisany;

            }
            else if (slownikDoOtwarcia.ID == (int)SlownikDefionowany.RodzajOpakowaniaRaben)
            {
                SlownikOpakowanRabenViewModel sorVM = new SlownikOpakowanRabenViewModel(czyPodglad,_messageService, _windowService, _bazaUstawien);
                _windowService.ShowWindow(sorVM, "Opakowania Raben");

                czyZaktualizowano = sorVM.CzyZapisany;
            }
            else if (slownikDoOtwarcia.ID == (int)SlownikDefionowany.WykluczeniaKodowPocztowych)
            {
                HistoriaWykluczeniaKodowPocztowych iswkp = new HistoriaWykluczeniaKodowPocztowych(_historiaOgolna);
                SlownikWykluczenKodowPocztowych swkp = new SlownikWykluczenKodowPocztowych(iswkp, DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego());
                // This view model takes an editable flag, so the preview flag is passed negated.
                // The logged-in user's ID is passed both to the model and to the view model.
                SlownikWykluczenKodowPocztowychViewModel swkpVM = new SlownikWykluczenKodowPocztowychViewModel(swkp, DorvaTor.Model.COMON.AdminPrefs.Instance.GetIdZalogowanego(), _windowService, _messageService, _pobieranieKraje, !czyPodglad);
                _windowService.ShowWindow(swkpVM, slownikDoOtwarcia.Nazwa);
                czyZaktualizowano = swkpVM.CzyZapisany;
            }
            else if(slownikDoOtwarcia.ID == (int)SlownikDefionowany.RodzajOpakowaniaDoRodzajuPaczki)
            {
                // Package types are the names of active values from the RodzajeOpakowan
                // dictionary. All dictionary values are loaded and then filtered in memory.
                List<WartoscSlownikaNazwa> typyPaczek = _slownikiOdczyt.PobierzWartosciSlownikowe().Where(x => x.IdSlownika == (int)SlownikDefionowany.RodzajeOpakowan && x.Audyt.CzyAktywny).Select(x => x.GetNazwa()).ToList();
                MapowanieRodzajuPaczkiViewModel mrpVM = new MapowanieRodzajuPaczkiViewModel(_bazaUstawien, typyPaczek, _messageService, _windowService, _slownikiOdczyt, czyPodglad);
                _windowService.ShowWindow(mrpVM, "Opakowanie -> typ paczki");
                czyZaktualizowano = mrpVM.CzyZapisany;
            }
            else
            {
                SlownikProsty sp = new SlownikProsty(slownikDoOtwarcia);
                // Loads every dictionary value and keeps those whose IdSlownika equals the opened
                // dictionary's ID. A dictionary with no values opens with an empty list.
                sp.Wartosci = _slownikiOdczyt.PobierzWartosciSlownikowe().Where(x => x.IdSlownika == slownikDoOtwarcia.ID).ToList();
                SlownikProstyViewModel spVM = new SlownikProstyViewModel(sp, _zarzadzanie, czyPodglad);
                Window okno = new SlownikProstyView(spVM);
                okno.ShowDialog();

                czyZaktualizowano = !czyPodglad;
            }

            // The reminder is only informational: nothing here reloads the dictionaries on other
            // stations.
            if(czyZaktualizowano)
                _messageService.ShowInformation("Pamiętaj aby zrestartować program na stanowiskach klienckich, aby zmiany w słownikach zostały zaczytane.", "Zmiany słowników");
        }
    }
}
