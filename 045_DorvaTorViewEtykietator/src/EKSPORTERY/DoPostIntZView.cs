/*
 * Saves a PostInt shipment through PostIntApiService and reopens the PostInt form, shown through
 * IWindowService, each time a save does not return PrzygotowanoList. ZapiszList first asks the
 * conversion-error handler whether to go on, may show the form before the first save, then
 * alternates save and form until the save succeeds or the user closes the form. Within one call,
 * each form opens at the width the previous ShowWindowResize returned. ZapiszList may set the edit
 * flag field to true, and after that, later calls on the same instance also open the form first.
 * PobierzEtykiete fetches a label on its own, by package number and format.
 */
using System.Linq;
using DorvaTor.External.PostInt;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.POST_INT;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.INTERFEJSY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.POST_INT;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoPostIntZView : IPostIntZEtykietatora
    {
        private bool _czyEdycja;
        private IHistoriaSlownikPaczek _sloPaczek;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private IWyborOpakowan _wyborOpakowan;
        private IBazaUstawien _bazaUstawien;

        /// <summary>
        /// The arguments are stored without null checks, so a missing dependency shows up only when
        /// ZapiszList uses it.
        /// </summary>
        public DoPostIntZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        /// <summary>
        /// Returns the PrzygotowanoList result, AnulowanePrzezUzytkownika when the user closes the form, or the conversion errors
        /// when the handler refuses to continue.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPostInt list, KontoPostInt konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Zero means no width yet. The first form opens 880 wide, and each later one reuses
            // the width that ShowWindowResize returned for the previous form.
            double szerokoscFormularza = 0;
            string komunikatDodatkowy = string.Empty;

            // When the handler refuses, the conversion errors are returned and no service is
            // created.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Errors that were let through force the form open and become its message; the field
            // stays true afterwards.
            if (bledyPrzetwarzania.Any())
            {
                _czyEdycja = true;
                komunikatDodatkowy = bledyPrzetwarzania.GetKomunikat();
            }

            var apiService = new PostIntApiService(konto);
            var wynik = new StanPrzygotowaniaListu();
            var czyKoniec = false;

            if (_czyEdycja)
            {
                // The form gets the still empty wynik and, as its message, the conversion-error
                // text or an empty string.
                var viewModel = new FormularzListuPostIntViewModel(list, komunikatDodatkowy, false, _sloPaczek, wynik, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                if (szerokoscFormularza == 0)
                {
                    szerokoscFormularza = 880;
                }
                szerokoscFormularza = _windowService.ShowWindowResize(viewModel, nazwaFormularza, szerokoscFormularza);

                // Accepting the form makes its edited list the one the first save sends, while
                // closing it ends the call before any API call.
                if (!viewModel.CzyPominiety)
                {
                    list = viewModel.WyswietlonyList;
                }
                else
                {
                    wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    wynik.Bledy.Add("Anulowane przez użytkownika");
                    return wynik;
                }
            }

            do
            {
                // Each pass sends the most recent list.
                wynik = apiService.ZapiszList(list);

                if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyKoniec = true;
                }
                else
                {
                    var komunikat = Laczenie.ZlaczStringi(wynik.Bledy, System.Environment.NewLine);
                    // The failed result's errors, joined one per line, become the message, and the
                    // result is handed to the form.
                    var viewModel = new FormularzListuPostIntViewModel(list, komunikat, false, _sloPaczek, wynik, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    if (szerokoscFormularza == 0)
                    {
                        szerokoscFormularza = 880;
                    }
                    szerokoscFormularza = _windowService.ShowWindowResize(viewModel, nazwaFormularza, szerokoscFormularza);

                    if (!viewModel.CzyPominiety)
                    {
                        // There is no retry limit, so saving and editing repeat while saves fail
                        // and the user keeps accepting the form.
                        list = viewModel.WyswietlonyList;
                    }
                    else
                    {
                        wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        wynik.Bledy.Add("Anulowane przez użytkownika");
                        // Ends the loop instead of returning, so the AnulowanePrzezUzytkownika result goes out
                        // through the final return.
                        czyKoniec = true;
                    }
                }
            } while (!czyKoniec);

            return wynik;
        }

        /// <summary>
        /// Uses a new service per call and fetches the label by package number in the requested
        /// format.
        /// </summary>
        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerPaczki, KontoPostInt konto, FormatWydrukuPostInt format)
        {
            var apiService = new PostIntApiService(konto);
            return apiService.PobierzEtykiete(numerPaczki, format);
        }
    }
}
