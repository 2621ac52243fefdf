/*
 * Sends an InPost courier shipment through WebTruckerService and returns its state together with
 * labels. An optional edit form comes before the first send. After each failed send the form
 * reopens with the errors, until a send succeeds or the user skips. The service is created anew
 * from the account on each call.
 */
using System;
using DorvaTor.Model;
using DorvaTor.View.Etykietator.EKSPORTERY;

using DorvaTor.Model.PRZEWOZNIK.INPOST;

using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEW;
using DorvaTor.View.PRZEWOZNIK.INPOST_KURIER.VIEWMODEL;
using DorvaTor.External.InPost.WebTrucker;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoWebTruckerView : IWebTruckerZEtykietatora
    {
        /// <summary>
        /// Created fresh in each ZapiszList call from the account passed in, so no connection state
        /// carries over between calls.
        /// </summary>
        private WebTruckerService _api;
        private bool _czyEdycja;
        private readonly IHistoriaSlownikPaczek _sloPaczek;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;

        public DoWebTruckerView(bool czyEdycja, IHistoriaSlownikPaczek sloPaczek, IWindowService windowService, IMessageBoxService messageService)
        {
            _windowService = windowService;
            _messageService = messageService;
            _czyEdycja = czyEdycja;
            _sloPaczek = sloPaczek;
        }

        /// <summary>
        /// Form edits replace only the local list. The returned state comes from the last send, or
        /// has AnulowanePrzezUzytkownika added when the user skips a form.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami ZapiszList(ListInPost list, KontoInPsot konto)
        {
            _api = new WebTruckerService(konto);
            StanPrzygotowaniaListuZEtykietami stanListu = new StanPrzygotowaniaListuZEtykietami();
            bool czyOstatniTramsakcjaZakonczona = false;
            if (_czyEdycja)
            {
                // The pre-send form gets an empty message and the empty state object. A skip here
                // returns before any request is made.
                FormularzListuInPostViewModel listForm = new FormularzListuInPostViewModel(list, "", false, _sloPaczek, stanListu, _windowService, _messageService, null);
                FormularzListuInPostView okno = new FormularzListuInPostView(listForm);
                okno.ShowDialog();
                if (listForm.CzyPominiety == false)
                {
                    list = listForm.List;
                }
                else
                {
                    stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                    stanListu.Bledy.Add("Anulowane przez użytkownika");
                    return stanListu;
                }
            }

            do
            {
                // Each pass overwrites stanListu with the service's result, so a returned state
                // never mixes errors from earlier attempts.
                stanListu = _api.ZapiszList(list);
                if (stanListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyOstatniTramsakcjaZakonczona = true;
                }
                else
                {
                    string komunikat = Laczenie.ZlaczStringi(stanListu.Bledy, Environment.NewLine);
                    FormularzListuInPostViewModel listForm = new FormularzListuInPostViewModel(list, komunikat,false, _sloPaczek, stanListu, _windowService, _messageService, null);
                    FormularzListuInPostView okno = new FormularzListuInPostView(listForm);
                    okno.ShowDialog();
                    if (listForm.CzyPominiety == false)
                    {
                        list = listForm.List;
                    }
                    else
                    {
                        stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanListu.Bledy.Add("Anulowane przez użytkownika");
                        // Setting the flag ends the loop, and the errors from the last failed send
                        // are returned followed by the cancel message.
                        czyOstatniTramsakcjaZakonczona = true;
                    }
                }
            } while (czyOstatniTramsakcjaZakonczona == false);
            return stanListu;
        }

    }
}
