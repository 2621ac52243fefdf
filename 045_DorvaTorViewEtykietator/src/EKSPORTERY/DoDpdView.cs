/*
 * Saves one DPD shipping list through DpdWebApiService and lets the user correct it in a form
 * window. ZapiszList first asks the conversion-error handler whether to go on. It may then show
 * the form before the first save. It then loops: it saves, and on any status other than
 * PrzygotowanoList it reopens the form with the error texts until a save succeeds or the user
 * skips. The services and package-history dictionary given to the constructor are passed to every
 * form it opens.
 */
using System;
using DorvaTor.External.Dpd;
using DorvaTor.Model;
using DorvaTor.Model.Baza;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.DPD;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.DPD.VIEW;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoDpdView : IDpd
    {
        private DpdWebApiService _api;
        /// <summary>
        /// When true, ZapiszList shows the edit form before the first save. ZapiszList also sets it
        /// when conversion errors exist but are allowed, and it stays set for later calls on this
        /// instance.
        /// </summary>
        private bool _czyEdycja;
        private IHistoriaSlownikPaczek _sloPaczek;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        IWyborOpakowan _wyborOpakowan;
        IBazaUstawien _bazaUstawien;

        public DoDpdView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            this._czyEdycja = czyEdycja;
            this._sloPaczek = sloPaczek;
            this._windowService = windowService;
            this._messageService = messageService;
            this._obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            this._wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        public StanPrzygotowaniaListu ZapiszList(ListDPD list, KontoDPD konto, IBledyPrzetwarzaniaKontener bledyPrzetarzania)
        {
            // Window size carried between the dialogs of one call. It starts at 0 and becomes 880
            // before the first dialog. After that it takes what ShowWindowResize returns, so each
            // retry form opens at the size the previous one returned.
            double oknoListu = 0;
            string komunikat = string.Empty;

            // If the handler answers false, the call ends here with a state built from those
            // errors, before any API object is made. Allowed errors become the form's initial
            // message.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetarzania))
            {
                return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetarzania);
            }
            else if (bledyPrzetarzania.Any())
            {
                this._czyEdycja = true;
                komunikat = bledyPrzetarzania.GetKomunikat();
            }

            // Rebuilt on every call from the given account.
            _api = new DpdWebApiService(konto);

            StanPrzygotowaniaListu sp = new StanPrzygotowaniaListu();
            bool czyKoniec = false;

            if (this._czyEdycja)
            {
                var vm = new FormularzListuDPDViewModel(list, komunikat, _sloPaczek, sp, _windowService, _messageService,null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                string tytul = NazwaFormularza.Get(list.MetodaEksportu, konto);
                if (oknoListu == 0)
                {
                    oknoListu = 880;
                }
                oknoListu = (int)this._windowService.ShowWindowResize(vm, tytul, oknoListu);
     
                // A skipped form returns at once with the cancelled status and makes no save
                // attempt. Otherwise the form's edited list replaces the input.
                if (!vm.CzyPominiety)
                {
                    list = vm.LP;
                }
                else
                {
                    sp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    sp.Bledy.Add("Anulowane przez użytkownika");
                    return sp;
                }
            }

            do
            {
                // Each pass replaces sp with the API result. After a skip, the returned state is
                // that last attempt's result with the cancelled status and message added.
                sp = _api.ZapiszList(list);
                if (sp.Status == ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyKoniec = true;
                }
                else
                {
                    // Any non-success status reopens the form with the errors joined one per line.
                    // Confirming sends the edited list again, so the loop repeats for as long as
                    // the user keeps confirming and the API keeps failing.
                    string tresc = sp.Bledy.ZlaczStringi(Environment.NewLine);
                    var vm = new FormularzListuDPDViewModel(list, tresc, _sloPaczek, sp, _windowService, _messageService,null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);

                    string tytul = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    if (oknoListu == 0)
                    {
                        oknoListu = 880;
                    }
                    oknoListu = (int)this._windowService.ShowWindowResize(vm, tytul,oknoListu);

                    if (!vm.CzyPominiety)
                    {
                        list = vm.LP;
                    }
                    else
                    {
                        sp.Status = ModelSTD.PRZEWOZNIK.COMMON.ENUMS.StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        sp.Bledy.Add("Anulowane przez użytkownika");
                        czyKoniec = true;
                    }
                }
            } while (!czyKoniec);

            return sp;
        }
    }
}
