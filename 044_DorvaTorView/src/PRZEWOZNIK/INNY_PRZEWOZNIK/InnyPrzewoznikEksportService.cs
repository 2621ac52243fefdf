/*
 * Saves a consignment for an "other carrier" account into history and lets the user correct it
 * through a dialog until the save works or is skipped. The public overload builds the list from
 * the exportable document and passes it to the internal overload. Only when the save succeeds does
 * it write the resulting history record back to the document. The internal overload can show the
 * form once before saving. It then loops: it adds the list to history, and if no positive ID comes
 * back it shows the form again with the error text.
 */
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK.VIEW;
using System;
using System.Linq;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.INNY_PRZEWOZNIK
{
    public class InnyPrzewoznikEksportService
    {
        /// <summary>
        /// The account supplies the data the list is built from and the Id that is stamped on every
        /// saved list.
        /// </summary>
        private KontoInnegoPrzewoznika _konto;
        public InnyPrzewoznikEksportService(KontoInnegoPrzewoznika konto)
        {
            _konto = konto;
        }

        public bool ZapiszList(IEksportowalny dokument, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem)
        {
            var list = dokument.GetListInnegoPrzewoznika(metoda, _konto);
            list.ZapiszDaneZrodla(dokument.GetDaneObiektuEksportowalnego(), _konto);
            bool czyZapisHistorii = ZapiszList(list, metoda, historia, czyEdycjaPrzedEksportem);

            // Only a successful save gives the document its dispatch record; on a skip or failure
            // the document is left unchanged.
            if (czyZapisHistorii)
            {
                IHistoriaSlownikKrajow sp = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                dokument.SetNadanie(list.GetRekordHistorii(sp));
            }

            return czyZapisHistorii;
        }

        internal bool ZapiszList(ListInnegoPrzewoznika list, MetodaEksportuEnum metoda, Historia historia, bool czyEdycjaPrzedEksportem)
        {
            bool czyZapisHistorii = false;
            bool czyWyjscZPetli = false;
            // The account Id is set before any form opens, so the list carries it on every save
            // attempt.
            list.GuidKonta = _konto.Id;

            string bledySformatowane = String.Empty;

            // The three dictionary lists (carriers, shipment types, sub-parcel types) are taken
            // from the history's dictionary values by dictionary id and passed to every form shown
            // below.
            var kraje = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.InnyPrzewoznicy).ToList();
            var usluga = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPrzesylkiInnegoPrzewoznika).ToList();
            var rodzaje = historia.WartosciSlownikowe.Where(x => x.IdSlownika == (int)DorvaTor.ModelSTD.SLOWNIKI.ENUMS.SlownikDefionowany.RodzajPodpaczkiInnegoPrzewoznika).ToList();

            if (czyEdycjaPrzedEksportem)
            {
                // The first form opens with empty error text; if the user skips it, the method
                // returns false and nothing is added to history.
                var vm = new FormularzListuInnegoPrzewoznikaViewModel(list, bledySformatowane, kraje, usluga, rodzaje);
                new FormularzListuInnegoPrzewoznikaView(vm).ShowDialog();

                if (!vm.CzyPominiety)
                    list = vm.WyswietlonyList;
                else
                    return false;
            }

            {
                do
                {
                    // The error text is cleared on each pass, so the form shows only the error
                    // from the current attempt.
                    bledySformatowane = String.Empty;
                    try
                    {

                        list.SetNadanie(list.NumerListu, list.DataNadania);
                        // DodajList returns the new ID; the check further down treats only a
                        // positive ID as a successful save.
                        list.ID = historia.DodajList(list);
                    }
                    catch (Exception ex)
                    {
                        Loger.Instance.ZalogujBlad(ex);
                        // The form shows the exception message, plus the inner exception message
                        // on a new line when there is one.
                        bledySformatowane = ex.Message;
                        if (ex.InnerException != null)
                            bledySformatowane += Environment.NewLine + ex.InnerException.Message;

                        czyZapisHistorii = false;
                    }

                    // Success depends on the ID, not on whether an exception was thrown; a
                    // non-positive ID without an exception opens the form with empty error text.
                    if (list.ID > 0)
                    {
                        czyZapisHistorii = true;
                        czyWyjscZPetli = true;
                    }
                    else
                    {
                        var vm = new FormularzListuInnegoPrzewoznikaViewModel(list, bledySformatowane, kraje, usluga, rodzaje);
                        new FormularzListuInnegoPrzewoznikaView(vm).ShowDialog();

                        // If the user confirms, the edited list replaces the current one and the
                        // save is tried again; a skip ends the loop and the method returns false.
                        if (!vm.CzyPominiety)
                        {
                            list = vm.WyswietlonyList;
                            czyWyjscZPetli = false;
                        }
                        else
                            czyWyjscZPetli = true;
                    }
                }
                while (!czyWyjscZPetli);

            }
            return czyZapisHistorii;
        }
    }
}
