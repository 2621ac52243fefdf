/*
 * Saves a shipment list for another carrier into the history store, and can let the user edit it
 * first in a modal form. The public overload builds the list from an exportable document for the
 * account held by the service. It passes the list to the internal overload and, on success, writes
 * the resulting history record back to the document. The internal overload keeps retrying until
 * the list gets a positive ID or the user skips the form. After each failed attempt it reopens the
 * form with the error text.
 */
using System;
using System.Linq;
using System.Windows;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW;
using DaneNadania = DorvaTor.ModelSTD.COMON.ABSTRAKTY.DaneNadania;
using RekordNadaniaBase = DorvaTor.ModelSTD.COMON.ABSTRAKTY.RekordNadaniaBase;
using WartoscSlownika = DorvaTor.ModelSTD.SLOWNIKI.WartoscSlownika;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    public class InnyPrzewoznikService
    {
        /// <summary>
        /// Account fixed at construction. It is passed to the document when the list is built, and
        /// its Id is stamped on every list this service saves.
        /// </summary>
        private KontoInnegoPrzewoznika _konto;

        public InnyPrzewoznikService(KontoInnegoPrzewoznika konto)
        {
            _konto = konto;
        }

        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem)
        {
            ListInnegoPrzewoznika list = dokument.GetListInnegoPrzewoznika(metoda, _konto);
            var result = ZapiszList(list, metoda, historia, czyEdycjaPrzedEksportem);
            // SetNadanie on the document is reached only after a successful save. A skipped form
            // or an abandoned retry returns false without it.
            if (result)
            {
                var slownik = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(list.GetRekordHistorii(slownik));
            }

            return result;
        }

        internal bool ZapiszList(ListInnegoPrzewoznika list, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem)
        {
            var stop = false;
            var zapisano = false;
            list.GuidKonta = _konto.Id;
            string komunikat = string.Empty;
            // The three dictionary subsets are filtered once by dictionary id from the history's
            // values. They are then reused by every form opened below, including each retry.
            var przewoznicy = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.InnyPrzewoznicy).ToList();
            var rodzajePrzesylach = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPrzesylkiInnegoPrzewoznika).ToList();
            var rodzajePodpaczki = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPodpaczkiInnegoPrzewoznika).ToList();

            // The view model sets CzyPominiety to true when it is built. Unless the form changes
            // it on confirmation, closing the dialog counts as skipping, and the method returns
            // false before any save is attempted.
            if (czyEdycjaPrzedEksportem)
            {
                FormularzListuInnegoPrzewoznikaViewModel vm =
                    new FormularzListuInnegoPrzewoznikaViewModel(list, komunikat, przewoznicy, rodzajePrzesylach, rodzajePodpaczki);

                Window conntoler = new FormularzListuInnegoPrzewoznikaView(vm);
                conntoler.ShowDialog();
                if (!vm.CzyPominiety)
                {
                    list = vm.WyswietlonyList;
                }
                else
                {
                    return false;
                }
            }
            do
            {
                // Cleared on each pass, so a message from an earlier failure is not shown again
                // after a later attempt.
                komunikat = string.Empty;
                try
                {
                    list.SetNadanie(list.NumerListu, list.DataNadania);
                    // Success is judged only by list.ID being greater than 0 after this block, not
                    // by whether an exception was thrown.
                    list.ID = historia.DodajList(list);
                }
                catch(Exception e)
                {
                    Loger.Instance.ZalogujBlad(e);
                    komunikat = e.Message;
                    // The inner exception message is appended on a new line, so the form shows
                    // both the outer and the inner message.
                    if (e.InnerException != null)
                    {
                        komunikat += Environment.NewLine + e.InnerException.Message;
                    }
                    zapisano = false;
                }

                if (list.ID > 0)
                {
                    zapisano = true;
                    stop = true;
                }

                else
                {
                    // After a failed save the form reopens with the error message. Confirming
                    // retries with the edited list; skipping ends the loop with zapisano still
                    // false.
                    FormularzListuInnegoPrzewoznikaViewModel vm =
                        new FormularzListuInnegoPrzewoznikaViewModel(list, komunikat, przewoznicy, rodzajePrzesylach, rodzajePodpaczki);

                    Window conntoler = new FormularzListuInnegoPrzewoznikaView(vm);
                    conntoler.ShowDialog();
                    if (!vm.CzyPominiety)
                    {
                        list = vm.WyswietlonyList;
                        stop = false;
                    }
                    else
                    {
                        stop = true;
                    }
                }
            }
            while(!stop);

            return zapisano;
        }
    }
}
