/*
 * Exports a shipment to the Pekaes service through an API client bound to one account when the
 * service is constructed. The public overload builds a ListPekaes from the exportable document for
 * the given export method, runs the internal save, and on success writes the sending record back
 * to the document. The internal overload can open an edit form first, then repeats the API save,
 * reopening the form with the errors after each rejection until the save succeeds or the user
 * skips. On success it records the list in history and stores the service messages, then
 * downloads, stores and can print the label.
 */
using DorvaTor.External.Pekaes;
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW;
using System;
using System.Linq;

namespace DorvaTor.View.PRZEWOZNIK.PEKAES
{
    /// <summary>
    /// Holds the account, its API client and the saving, packaging-choice and settings services for
    /// the life of the instance, so every export through one instance uses the same account.
    /// </summary>
    public class PekaesEksportService
    {
        private PekaesApiService _client;
        private KontoPekaes _konto;
        private IZapisywanieDanychListu _zapisywarka;
        private IWyborOpakowan _wyborOpakowan;
        private IBazaUstawien _bazaUstawien;

        public PekaesEksportService(KontoPekaes konto, IZapisywanieDanychListu zapisywarka, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            _konto = konto;
            // The client is created once from the account; exports for another account need a new
            // instance.
            _client = new PekaesApiService(_konto);
            _zapisywarka = zapisywarka;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Model.HISTORIA.Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuPekaes ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // The result of GetList is cast to ListPekaes, so an object of another type throws
            // InvalidCastException; the document's source data is then stored on the list with
            // this instance's account.
            ListPekaes list = (ListPekaes)dokument.GetList(metoda, _konto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            bool nadanieZakonczone = ZapiszList(list, metoda, historia, czyEdycjaPrzedEksportem, ustWydruku, windowService, messageService, wyszukiwarkaKontrahentow);
            // Only a completed sending is written back to the document.
            if (nadanieZakonczone)
            {
                var vsk = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(list.GetRekordHistorii(vsk));
            }
            return nadanieZakonczone;
        }

        internal bool ZapiszList(ListPekaes listPekaes, MetodaEksportuEnum metoda, Model.HISTORIA.Historia historia, bool czyEdycjaPrzedEksportem, UstawieniaWydrukuPekaes ustWydruku, IWindowService windowService, IMessageBoxService messageService, IWyszukiwarkaKontrahentowWZrodlach wyszukiwarkaKontrahentow)
        {
            // Width passed to the form window; each window is read back for the width the user left it at, so
            // the next form after a rejection opens at that size. The 880 fallback applies only if
            // the window reports zero.
            double szOkna = 800;
            bool nadanieZakonczone = false;
            bool pominieto = false;
            listPekaes.GuidKonta = _konto.Id;
            listPekaes.NazwaKonta = _konto.Nazwa;
            StanPrzygotowaniaListu stanPrzyg = new StanPrzygotowaniaListu();
            // Both lists come from the history's dictionary values, keeping only active entries of
            // the two Pekaes dictionary IDs; they are built once and reused by every form opened
            // below.
            var slownikPaczek = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajOpakowaniaPekaes && x.Audyt.CzyAktywny).ToList();
            var slownikPrzesylek = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.SymbolLokalizacjiPekaes && x.Audyt.CzyAktywny).ToList();
            // Unlike a skip in the retry form, skipping this first form returns false at once,
            // before any API call or history write.
            if (czyEdycjaPrzedEksportem)
            {
                var vm = new FormularzListuPekaesViewModel(listPekaes, string.Empty, historia, slownikPaczek, slownikPrzesylek, stanPrzyg, windowService, messageService, wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien);
                string tytul = NazwaFormularza.Get(listPekaes.MetodaEksportu, _konto);
                if (szOkna == 0)
                    szOkna = 880;
                var oknoFormularza = new FormularzListuPekaesView(vm) { Title = tytul, Width = szOkna };
                oknoFormularza.ShowDialog();
                // The form is modal; the width it is closed at is kept for the next form opened in
                // the loop.
                szOkna = oknoFormularza.Width;
                if (vm.CzyPominiety == true)
                    return false;
                listPekaes = vm.WyswietlonyList;
            }
            // Each pass sends the current list; success sets both flags, a rejection opens a form
            // with the errors joined one per line, and the loop ends only on success or skip.
            while (!pominieto)
            {
                stanPrzyg = _client.ZapiszList(listPekaes);
                if (stanPrzyg.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    nadanieZakonczone = true;
                    pominieto = true;
                }
                else
                {
                    string bledyString = Laczenie.ZlaczStringi(stanPrzyg.Bledy, Environment.NewLine);
                    var vm = new FormularzListuPekaesViewModel(listPekaes, bledyString, historia, slownikPaczek, slownikPrzesylek, stanPrzyg, windowService, messageService, wyszukiwarkaKontrahentow, _wyborOpakowan, AdminPrefs.Instance.FunkcjeWWersjach, _bazaUstawien);
                    string tytul = NazwaFormularza.Get(listPekaes.MetodaEksportu, _konto);
                    if (szOkna == 0)
                        szOkna = 880;
                    var oknoFormularza = new FormularzListuPekaesView(vm) { Title = tytul, Width = szOkna };
                    oknoFormularza.ShowDialog();
                    szOkna = oknoFormularza.Width;
                    // A skip keeps the failed status in stanPrzyg, so the block after the loop is
                    // passed over and false is returned; otherwise the form's list is resent on
                    // the next pass.
                    if (vm.CzyPominiety == true)
                    {
                        pominieto = true;
                    }
                    else
                    {
                        listPekaes = vm.WyswietlonyList;
                    }
                }
            }
            if (stanPrzyg.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
            {
                // Sending time is the current local time; sub-parcel numbers from the service are
                // copied to the list's sub-parcels by position, the i-th result to the i-th
                // sub-parcel.
                listPekaes.SetNadanie(stanPrzyg.NumerListu, DateTime.Now);
                if (stanPrzyg.Podpaczki.Any())
                {
                    for (int i = 0; i < stanPrzyg.Podpaczki.Count; i++)
                    {
                        listPekaes.Podpaczki[i].NumerPodpaczki = stanPrzyg.Podpaczki[i].NumerPodpaczki;
                    }
                }
                listPekaes.MetodaEksportu = MetodaEksportuEnum.Pekaes;
                // The history ID from DodajList keys the stored messages and label, so it must be
                // assigned first.
                listPekaes.ID = historia.DodajList(listPekaes);
                _zapisywarka.ZapiszKomunikaty(listPekaes.ID, stanPrzyg.GetStanKomunikacji());
                // The label is downloaded separately after the list is recorded, in the format
                // from the print settings; if the status is not Pobrano, the list stays in history
                // and the method still returns true, but no label is stored or printed.
                var odpPliki = _client.PobierzEtykiete(listPekaes.NumerListu, ustWydruku.formatEtykiety);
                if (odpPliki.Status == StatusPobraniaEtykiety.Pobrano)
                {
                    _zapisywarka.ZapiszEtykiete(listPekaes.ID, odpPliki.Pliki);
                    // Every file is printed under the list number rather than a parcel number;
                    // printing and printer name come from the Pekaes print settings, copy handling
                    // and print program from the admin preferences.
                    if (ustWydruku.DrukujEtykietePrzyEksporcie)
                        foreach (var plik in odpPliki.Pliki)
                            Drukowanie.WydrukujEtykietePdf(plik.Zawartosc, listPekaes.NumerListu, ustWydruku.WysylajEtykieteDoDrukarki, ustWydruku.NazwaDrukarkiEtykiet, AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            return nadanieZakonczone;
        }
    }
}
