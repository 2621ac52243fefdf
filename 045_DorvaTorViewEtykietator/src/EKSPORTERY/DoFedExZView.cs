/*
 * Sends a FedEx shipment record through FedexApiService. Whenever the service does not report a
 * prepared shipment, it shows the WPF shipment form so the user can correct the record and try
 * again. ZapiszList first lets the injected conversion-error handler decide whether to go on at
 * all. Any conversion errors that remain force the form open before the first attempt, with their
 * text shown in it. The method then alternates between API call and form until the API succeeds or
 * the user skips the form. PobierzEtykiete is a separate call that only asks the API for a label
 * by shipment number.
 */
namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    using ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
    using Model;
    using Model.Etykietator.INTERFEJSY;
    using Model.INTERFEJSY;
    using Model.PRZEWOZNIK.COMMON;
    using Model.PRZEWOZNIK.FORMULARZ;
    using ModelSTD.PRZEWOZNIK.COMMON;
    using ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
    using ModelSTD.PRZEWOZNIK.FEDEX;
    using System.Windows;
    using View.PRZEWOZNIK.COMON;
    using View.PRZEWOZNIK.FEDEX.VIEW;
    using View.PRZEWOZNIK.FEDEX.VIEWMODEL;
    using ModelSTD.UTILS; 
    using External.Fedex; 

    public class DoFedExZView : Model.PRZEWOZNIK.FEDEX.IFedexZEtykietatora
    {
        /// <summary>
        /// When true, the form opens before the first API call. ZapiszList also sets it when
        /// conversion errors are present, and because it is a field it stays true for any later
        /// call on this same instance.
        /// </summary>
        private bool _czyEdycja;
        private IHistoriaSlownikPaczek _sloPaczek;
        private IWindowService _windowService;
        private IMessageBoxService _messageService;
        private IObslugaBledowKonwersji _obslugaBledowPrzetwarzania;
        #region Konstruktor

        public DoFedExZView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService, IObslugaBledowKonwersji obslugaBledowPrzetwarzania)
        {
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
            _windowService = windowService;
            _messageService = messageService;
            _obslugaBledowPrzetwarzania = obslugaBledowPrzetwarzania;
        }
        #endregion
        public StanPrzygotowaniaListu ZapiszList(RekordListuFedEx list, KontoFedEx kontoPelne, IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            string bledyKonwersji = string.Empty;
            // If the handler refuses to continue, the method returns a conversion-error state
            // built from the collected errors, and no API call or form happens.
            if (!_obslugaBledowPrzetwarzania.CzyKontynuowac(bledyPrzetwarzania))
            {//nie kontynuuj
                return Model.COMON.StanPrzygotowaniaListuZEtykieta.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
            }
            else
            {
                if (bledyPrzetwarzania.Any())
                {
                    _czyEdycja = true;
                    bledyKonwersji = bledyPrzetwarzania.GetKomunikat();
                }
            }

            FedexApiService apiService = new FedexApiService(kontoPelne);
            StanPrzygotowaniaListu stanOdpowiedzi = new StanPrzygotowaniaListu();
            //wyświetl formularz do edycji
            bool czyWyslacPonownie = false;
            if (_czyEdycja)
            {
                // This form gets the record, the conversion error text and a still empty response
                // state. A skipped form ends the method with an error state carrying the
                // cancellation message.
                FormularzListuViewModel viewMdl = new FormularzListuViewModel(list, bledyKonwersji, false, stanOdpowiedzi, _windowService, _messageService, _sloPaczek, null);
                Window wn = new FormularzListuView(viewMdl);
                wn.Title = NazwaFormularza.Get(list.MetodaEksportu, kontoPelne);
                wn.ShowDialog();

                if (viewMdl.CzyPominiety == false)
                {
                    list = viewMdl.List;
                }
                else
                {
                    stanOdpowiedzi.Status = StatusPrzygotowaniaListu.Blad;
                    stanOdpowiedzi.Bledy.Add("Anulowane przez użytkownika");
                    return stanOdpowiedzi;
                }             
            }

            // Each pass sends the current record. On any status other than PrzygotowanoList, the
            // API errors are joined one per line and shown in a fresh form built around the record
            // that just failed.
            do
            {
                stanOdpowiedzi = apiService.ZapiszList(list);
                if (stanOdpowiedzi.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                    czyWyslacPonownie = true;
                else
                {
                    string komunikat = Laczenie.ZlaczStringi(stanOdpowiedzi.Bledy, System.Environment.NewLine);

                    FormularzListuViewModel viewMdl = new FormularzListuViewModel(list, komunikat, false, stanOdpowiedzi, _windowService, _messageService, _sloPaczek, null);
                    Window wn = new FormularzListuView(viewMdl);

                    wn.Title = NazwaFormularza.Get(list.MetodaEksportu, kontoPelne);
                    wn.ShowDialog();

                    if (viewMdl.CzyPominiety == false)
                    {
                        list = viewMdl.List;
                    }
                    else
                    {
                        stanOdpowiedzi.Status = StatusPrzygotowaniaListu.Blad;
                        stanOdpowiedzi.Bledy.Add("Anulowane przez użytkownika");
                        // In a do-while, continue jumps to the condition, so with the flag now
                        // true the loop ends and the cancellation state is returned.
                        czyWyslacPonownie = true;
                        continue;
                    }
                }
            } while (czyWyslacPonownie == false);

            return stanOdpowiedzi;
        }

        public StanOdpowiedziPobraniaPliku PobierzEtykiete(string numerListu, KontoFedEx konto)
        {
            FedexApiService apiService = new FedexApiService(konto);
            return apiService.PobierzEtykiete(numerListu);
        }
    }
}
