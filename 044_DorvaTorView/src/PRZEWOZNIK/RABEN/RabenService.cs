/*
 * Exports one Raben order and records it. The order is built from an exportable source and sent to
 * the carrier API. When the carrier rejects it, an editable form is shown and the order is sent
 * again, until a number comes back or the user skips it. A numbered order is stamped with that
 * number and the current time, then added to history, and its PDF label can be printed. The
 * outermost overload writes the history record back to the source only when the order was saved.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEW;
using DorvaTor.View.PRZEWOZNIK.RABEN.VIEWMODEL;
using DorvaTor.External.Raben.Raben;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.ModelSTD.WYJATKI;
using System;
using System.Collections.Generic;

namespace DorvaTor.View.PRZEWOZNIK.RABEN
{
    public partial class RabenService
    {
        internal static bool ZapiszList(IEksportowalny doEksportu, IHistoriaList historia, bool czyEdycja, UstawieniaRaben ustawienia, KontoRaben wybraneKonto, IHistoriaSlownikPaczek paczki, IHistoriaSlownikKrajow sloKraje, IBazaUstawienPlikowych bazaUstawienPlikowych)
        {
            // The cast needs GetList with MetodaEksportuEnum.Raben to return a ListRaben; any
            // other type throws InvalidCastException here.
            ListRaben list = (ListRaben)doEksportu.GetList(MetodaEksportuEnum.Raben, wybraneKonto, bazaUstawienPlikowych);
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), wybraneKonto);
            // A false result means the user skipped the order in the form, so the source keeps no
            // dispatch record.
            bool czyZapisano = ZapiszList(list, historia, czyEdycja, ustawienia, wybraneKonto, paczki);
            if (czyZapisano)
            {
                doEksportu.SetNadanie(list.GetRekordHistorii(sloKraje));
            }
            return czyZapisano;
        }

        /// <summary>
        /// Returns true only when the carrier gave a number and the order was stored in history.
        /// </summary>
        internal static bool ZapiszList(ListRaben list, IHistoriaList historia, bool czyEdycja, UstawieniaRaben ustawienia, KontoRaben wybraneKonto, IHistoriaSlownikPaczek paczki)
        {
            bool czyZapisano = false;
            string numerListu = string.Empty;
            bool czyZakonczono = false;
            // The account id is set before the loop, so both the sent order and the stored history
            // record carry it.
            list.GuidKonta = wybraneKonto.Id;
            do
            {
                string komunikat = string.Empty;
                if (!czyEdycja)
                {
                    // In edit mode this call is skipped on the first pass. The form is then shown
                    // with no message, and czyEdycja is cleared so the next pass sends.
                    numerListu = ZapiszList(list, wybraneKonto, out komunikat);
                }
                else
                {
                    czyEdycja = false;
                }

                if (string.IsNullOrWhiteSpace(numerListu))
                {
                    // The view model is created with CzyPominiety true, and Zatwierdzone sets it
                    // false. Closing the dialog without confirming therefore ends the loop, while
                    // confirming sends the edited order again.
                    FormularzListuRabenViewModel vm = new FormularzListuRabenViewModel(list, komunikat, false, paczki);
                    new FormularzListuRabenView(vm).ShowDialog();
                    czyZakonczono = vm.CzyPominiety;
                }
                else
                {
                    czyZakonczono = true;
                }
            } while (!czyZakonczono);

            if (!string.IsNullOrWhiteSpace(numerListu))
            {
                // The stamp is applied only after the loop and only with a number. A skipped order
                // leaves the history untouched and the method returns false.
                list.SetNadanie(numerListu, DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.Raben;
                // DodajList returns the history id, which is stored on the list.
                list.ID = historia.DodajList(list);
                czyZapisano = true;
                if (ustawienia.DrukujEtykietePoEksporcie)
                {
                    // The label is downloaded after the order is already in history. If
                    // PobierzWydruk throws, the exception leaves this method instead of the true
                    // result, but the stored record stays.
                    Drukowanie.WydrukujEtykietePdf(PobierzWydruk(list.NumerListu, wybraneKonto), list.NumerListu, ustawienia.WysylajEtykieteNaDrukarke, ustawienia.DrukarkaEtykiet,
                        AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety, AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            return czyZapisano;
        }

        /// <summary>
        /// Sends the order with the account's credentials. A rejected order gives an empty number
        /// and the carrier's errors, one per line.
        /// </summary>
        private static string ZapiszList(ListRaben list, KontoRaben konto, out string komunikatBledu)
        {
            // Any status other than PrzygotowanoList yields an empty number, and the caller's loop
            // treats an empty number as a rejection.
            StanPrzygotowaniaListu stan = new RabenApiService(konto).ZapiszList(list);
            komunikatBledu = Laczenie.ZlaczStringi(stan.Bledy, Environment.NewLine);
            return stan.Status == StatusPrzygotowaniaListu.PrzygotowanoList ? stan.NumerListu : string.Empty;
        }

        /// <summary>
        /// The label of one order as PDF. A failed download throws with the carrier's answer.
        /// </summary>
        internal static byte[] PobierzWydruk(string numerListu, KontoRaben konto)
        {
            StanOdpowiedziPobraniaPliku odp = new RabenApiService(konto).PobierzWydruk(numerListu, FormatEtykietyRaben.Etykieta);
            // Only the Blad status throws; every other status returns the file content.
            if (odp.Status == StatusPobraniaEtykiety.Blad)
            {
                throw new KomunikatZOpisemException("Problem z wydrukiem etykiety dla paczki: " + numerListu, odp);
            }
            return odp.Plik.Zawartosc;
        }
    }
}
