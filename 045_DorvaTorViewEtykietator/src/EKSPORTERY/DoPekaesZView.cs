/*
 * Saves a Pekaes shipment through PekaesApiService and opens the Pekaes form as a modal window, so
 * the user can fix the data whenever a save does not return PrzygotowanoList. ZapiszList first
 * lets the conversion-error handler stop the process, may show the form before the first save,
 * then alternates save and form until the save succeeds or the user closes the form. The
 * _listaOpakowan and _lokalizacjeNadania lists from the constructor are passed to every form.
 * ZapiszList can set the edit flag field to true, and it stays true for later calls on the same
 * instance. PobierzEtykiete fetches a label by its number and does not depend on ZapiszList.
 */
using System.Collections.Generic;
using System.Linq;
using DorvaTor.External.Pekaes;
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.INTERFEJSY;
using DorvaTor.Model.Etykietator.USTAWIENIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.COMMON;
using DorvaTor.Model.PRZEWOZNIK.FORMULARZ;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.COMON;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEWMODEL;
using DorvaTor.View.PRZEWOZNIK.PEKAES.VIEW;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoPekaesZView : IPekaesZEtykietatora
    {
        private bool _czyEdycja;
        private IHistoriaSlownikPaczek _sloPaczek;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        private List<WartoscSlownika> _listaOpakowan;
        private List<WartoscSlownika> _lokalizacjeNadania;
        private IWyborOpakowan _wyborOpakowan;
        private IBazaUstawien _bazaUstawien;

        /// <summary>
        /// The arguments are stored without null checks, so a missing dependency shows up only when
        /// ZapiszList uses it.
        /// </summary>
        public DoPekaesZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania, List<WartoscSlownika> listaOpakowan, List<WartoscSlownika> lokalizacjeNadania, IWyborOpakowan wyborOpakowan, IBazaUstawien bazaUstawien)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
            _listaOpakowan = listaOpakowan;
            _lokalizacjeNadania = lokalizacjeNadania;
            _wyborOpakowan = wyborOpakowan;
            _bazaUstawien = bazaUstawien;
        }

        /// <summary>
        /// Unlike the Packeta variant, any non-PrzygotowanoList result simply reopens the form; closing the form
        /// inside the loop ends it with status AnulowanePrzezUzytkownika rather than returning early.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPekaes list, KontoPekaes konto, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Zero means no width yet. The first form opens 880 wide, and each later one reuses
            // the width the previous window had when it closed.
            double szerokoscFormularza = 0;
            string komunikatDodatkowy = string.Empty;

            // When the handler refuses, the conversion errors are returned and no service is
            // created.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {
                return StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }

            // Errors that were let through become the first form's message and force the form
            // open.
            if(bledyPrzetwarzania.Any())
            {
                _czyEdycja = true;
                komunikatDodatkowy = bledyPrzetwarzania.GetKomunikat();
            }

            var apiService = new PekaesApiService(konto);
            var wynik = new StanPrzygotowaniaListu();
            var czyKoniec = false;

            if (_czyEdycja)
            {
                // The first form receives a still empty wynik, because nothing has been saved yet.
                var viewModel = new FormularzListuPekaesViewModel(list, komunikatDodatkowy, _sloPaczek, _listaOpakowan, _lokalizacjeNadania, wynik, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                if (szerokoscFormularza == 0)
                {
                    szerokoscFormularza = 880;
                }
                // The window is built here and shown modally, unlike the Packeta and PostInt
                // exporters, which go through IWindowService. Its Width is read back after it
                // closes.
                var okno = new FormularzListuPekaesView(viewModel) { Title = nazwaFormularza, Width = szerokoscFormularza };
                okno.ShowDialog();
                szerokoscFormularza = okno.Width;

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
                // Each pass sends the latest list, as edited in the previous form if one was
                // shown.
                wynik = apiService.ZapiszList(list);

                if (wynik.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyKoniec = true;
                }
                else
                {
                    var komunikat = Laczenie.ZlaczStringi(wynik.Bledy, System.Environment.NewLine);
                    // The failed result's errors, one per line, become this form's message, and
                    // the result itself is passed to the form.
                    var viewModel = new FormularzListuPekaesViewModel(list, komunikat, _sloPaczek, _listaOpakowan, _lokalizacjeNadania, wynik, _windowService, _messageService, null, _wyborOpakowan, ParametryEtykietatora.Instance.Licencje.FunkcjeWWersjach, _bazaUstawien);
                    var nazwaFormularza = NazwaFormularza.Get(list.MetodaEksportu, konto);
                    if (szerokoscFormularza == 0)
                    {
                        szerokoscFormularza = 880;
                    }
                    var okno = new FormularzListuPekaesView(viewModel) { Title = nazwaFormularza, Width = szerokoscFormularza };
                    okno.ShowDialog();
                    szerokoscFormularza = okno.Width;

                    if (!viewModel.CzyPominiety)
                    {
                        // The edited list is saved on the next pass. There is no retry limit, so
                        // saving and editing repeat as long as the save keeps failing and the user
                        // keeps accepting the form.
                        list = viewModel.WyswietlonyList;
                    }
                    else
                    {
                        wynik.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        wynik.Bledy.Add("Anulowane przez użytkownika");
                        // Sets the flag instead of returning, so the loop ends and the AnulowanePrzezUzytkownika
                        // result is returned below.
                        czyKoniec = true;
                    }
                }
            } while (!czyKoniec);

            return wynik;
        }

        /// <summary>
        /// Uses a new service for the account, and the shipment is identified only by numerListu.
        /// </summary>
        public StanOdpowiedziPobraniaPlikow PobierzEtykiete(string numerListu, KontoPekaes konto)
        {
            var apiService = new PekaesApiService(konto);
            return apiService.PobierzEtykiete(numerListu);
        }
    }
}
