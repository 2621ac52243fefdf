/*
 * Sends a parcel locker shipment through PaczkomatyService, with an optional edit dialog before
 * the first send. After each failed send it reopens the form with the errors, until a send
 * succeeds or the user skips. PobierzPojedynczeEtykiety fetches the label for one shipment number
 * through a new service for the given account.
 */
using DorvaTor.External.InPost.Manager;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEW;
using DorvaTor.View.PRZEWOZNIK.PACZKOMATY.VIEWMODEL;

namespace DorvaTor.View.Etykietator.EKSPORTERY
{
    public class DoPaczkomatyView : IPaczkomatyZEtykietatora
    {
        /// <summary>
        /// Each public method replaces this with a new service for the account it receives, so it
        /// always reflects the most recent call.
        /// </summary>
        private PaczkomatyService _api;
        private bool _czyEdycja;
        private readonly IWindowService _windowService;
        private readonly IMessageBoxService _messageService;

        public DoPaczkomatyView(bool czyEdycja, IWindowService windowService, IMessageBoxService messageService)
        {
            _czyEdycja = czyEdycja;
            _windowService = windowService;
            _messageService = messageService;
        }

        /// <summary>
        /// The list is taken by value, so form edits stay local to this call. The result is
        /// PrzygotowanoList, or AnulowanePrzezUzytkownika when the user skips a form, because the
        /// loop has no other exit.
        /// </summary>
        public StanPrzygotowaniaListu ZapiszList(ListPaczkomat list, MetodaEksportuEnum metoda, KontoPaczkomaty konto)
        {
            _api = new PaczkomatyService(konto);
            StanPrzygotowaniaListu stanListu = new StanPrzygotowaniaListu();
            bool czyOstatniTramsakcjaZakonczona = false;
            if (_czyEdycja)
            {
                // The first form gets an empty message and the still-empty state, since nothing
                // has been sent yet.
                FormularzListuPaczkomatViewModel listForm = new FormularzListuPaczkomatViewModel(list, "", stanListu, _windowService, _messageService, null);
                FormularzListuPaczkomatView okno = new FormularzListuPaczkomatView(listForm);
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
                // The method is taken from the list itself, so a change made in the form applies
                // to the next send.
                stanListu = _api.ZapiszList(list, list.MetodaEksportu);
                if (stanListu.Status == StatusPrzygotowaniaListu.PrzygotowanoList)
                {
                    czyOstatniTramsakcjaZakonczona = true;
                }
                else
                {
                    string komunikat = Laczenie.ZlaczStringi(stanListu.Bledy, Environment.NewLine);

                    FormularzListuPaczkomatViewModel listForm = new FormularzListuPaczkomatViewModel(list, komunikat, stanListu, _windowService, _messageService, null);
                    FormularzListuPaczkomatView okno = new FormularzListuPaczkomatView(listForm);
                    okno.ShowDialog();
                    if (listForm.CzyPominiety == false)
                    {
                        list = listForm.List;
                    }
                    else
                    {
                        stanListu.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
                        stanListu.Bledy.Add("Anulowane przez użytkownika");
                        // A skip here does not return at once. It sets the flag, so the loop ends
                        // and the failed state is returned with the cancel message appended to its
                        // errors.
                        czyOstatniTramsakcjaZakonczona = true;
                    }
                }
            } while (czyOstatniTramsakcjaZakonczona == false);
            return stanListu;
        }

        public StanOdpowiedziPobraniaPliku PobierzPojedynczeEtykiety(string numerListu, FormatEtykietyPaczkomat format, KontoPaczkomaty konto)
        {
            _api = new PaczkomatyService(konto);
            return _api.PobierzPojedynczeEtykiety(numerListu, format);
        }

    }
}
