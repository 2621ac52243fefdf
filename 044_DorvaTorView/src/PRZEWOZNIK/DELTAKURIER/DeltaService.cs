/*
 * Exports one shipment through the Delta courier flow and records it in the history store.
 * EksportujList builds a ListDelta from the exportable source and the account, then passes it to
 * ZapiszList. ZapiszList alternates between a send attempt and a correction dialog until a waybill
 * number comes back or the user skips. Only a non-blank number gets the shipment stamped, stored
 * in Historia and optionally printed. EksportujList then writes the resulting history record back
 * to the source.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.SLOWNIKI;
using DorvaTor.Model.WYDRUKI;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEW;
using DorvaTor.View.PRZEWOZNIK.DELTAKURIER.VIEWMODEL;
using System;
using System.Collections.Generic;
using System.Windows;

namespace DorvaTor.View.PRZEWOZNIK.DELTAKURIER
{
    class DeltaService
    {
        /// <summary>
        /// Set once by the constructor; EksportujList passes it on as the kodDostepu argument of
        /// the five-parameter ZapiszList.
        /// </summary>
        string _kodDostepu;
        IklServiceClient _client;

        #region CONSTRUCTOR
        /// <summary>
        /// konstruktor
        /// </summary>
        public DeltaService(string kodDostepnu)
        {
            _kodDostepu = kodDostepnu;
            _client = new IklServiceClient();
        }
        #endregion

        #region EKSPORT
        /// <summary>
        /// eksport listu
        /// </summary>
        /// <param name="doEksportu">lista do eksportu</param>
        /// <param name="ustawieniaWydruku">ustawenia wydruku etykiety</param>
        /// <param name="czyEdycjaPrzedEksportem">czy wyświetlać formularz listu</param>
        /// <param name="historia">baza z której pobierany jest kraj nadawcy</param>
        /// <param name="konto">konto</param>
        public bool EksportujList(IEksportowalny doEksportu, UstawieniaWydrukuDelta ustawieniaWydruku, bool czyEdycjaPrzedEksportem, Historia historia, KontoDelta konto)
        {
            var wyeksportowany = false;

            // The source data, its import date and the account are copied into a new list. The
            // source itself changes only after a successful save, through SetNadanie.
            ListDelta list = new ListDelta();
            list.ZapiszDaneZrodla(doEksportu.GetDaneZrodla(), doEksportu.GetDataImportu(), konto);

            // A blank number can only mean the user skipped in the correction dialog. The method
            // then returns false and leaves the source untouched.
            if (! string.IsNullOrWhiteSpace(ZapiszList(list, _kodDostepu, ustawieniaWydruku, czyEdycjaPrzedEksportem, historia)))
            {
                // The country dictionary from Historia is needed to turn the saved list into the
                // history record given to the source.
                IHistoriaSlownikKrajow kraje = IHistoriaSlownikKrajowFactory.GetSlownikDoWstawieniaNadania(historia);
                doEksportu.SetNadanie(list.GetRekordHistorii(kraje));
                wyeksportowany = true;
            }
           
            return wyeksportowany;
        }
        #endregion

        #region SAVE_TO_SERVICE
        /// <summary>
        /// Returns the waybill number, or an empty string when the user skipped. With
        /// czyEdycjaPrzedEksportem set, the first pass does not send: it clears the flag and opens
        /// the form with an empty message. Every later pass sends and reopens the form with the
        /// returned error text until a number arrives.
        /// </summary>
        public string ZapiszList(ListDelta list, string kodDostepu, UstawieniaWydrukuDelta ustawieniaWydruku, bool czyEdycjaPrzedEksportem, Historia historia)
        {
            bool czyKontynuowac;
            var numerListu = string.Empty;
            czyKontynuowac = false;
            do
            {
                var komunikatBledow = string.Empty;

                #region WYSYLANIE
                if (!czyEdycjaPrzedEksportem)
                {
                    numerListu = ZapiszList(list, out komunikatBledow);
                }
                else
                {
                    czyEdycjaPrzedEksportem = false;
                }
                #endregion

                #region OBSŁUŻENIA BŁĘDÓW
                if (string.IsNullOrWhiteSpace(numerListu)) //wystąpił jednak błąd
                {
                    //wyświetlenie nowego okna z wprowadzonymi danymi aby można je było poprawić
                    var vmList = new FormularzListuDeltaViewModel(list, komunikatBledow);
                    var viewList = new FormularzListuDeltaView(vmList);
                    viewList.ShowDialog();

                    // CzyPominiety left false, for example after confirming corrected data,
                    // repeats the loop with another send; true ends it with an empty number.
                    czyKontynuowac = vmList.CzyPominiety;
                }
                else
                {
                    czyKontynuowac = true;
                }
                #endregion
            }
            while (!czyKontynuowac);

            #region SAVE STATE
            if (!string.IsNullOrWhiteSpace(numerListu))
            {
                // The number and the current time are stamped before DodajList, so the stored row
                // carries both. The ID that DodajList returns is kept on the list.
                list.SetNadanie(numerListu, DateTime.Now);
                list.MetodaEksportu = MetodaEksportuEnum.DeltaKurier;
                list.ID = historia.DodajList(list);
                if (ustawieniaWydruku.DrukujEtykietePrzyEksporcie)
                {
                    // The label is fetched in the configured format, then handed over with the
                    // printer settings and the copy path, copy mode and print program from
                    // AdminPrefs.
                    Drukowanie.WydrukujEtykietePdf(PobierzWydruk(numerListu, ustawieniaWydruku.Format), numerListu, ustawieniaWydruku.WysylajEtykieteDoDrukarki,
                         ustawieniaWydruku.NazwaDrukarkiEtykiet,
                    AdminPrefs.Instance.SciezkaZapisuKopiiEtykiety, AdminPrefs.Instance.SposobZapisuKopiiEtykiety,
                    AdminPrefs.Instance.ProgramDoWydruku);
                }
            }
            #endregion
            return numerListu;
        }

        public string ZapiszList(ListDelta przygotowanyList, out string komunikatBledow)
        {
            var numerListu = string.Empty;
            komunikatBledow = string.Empty;

            return numerListu;
        }           

        /// <summary>
        /// Etykieta and List each map to their own download method. Any other format throws
        /// NotImplementedException naming the format, and ZapiszList lets it propagate when label
        /// printing is on.
        /// </summary>
        public byte[] PobierzWydruk(string numer, FormatWydrukuDelta format)
        {
            if(format == FormatWydrukuDelta.Etykieta)
            {
                return PobierzEtykiete(numer);
            }
            if(format == FormatWydrukuDelta.List)
            {
                return PobierzList(numer);
            }
            throw new NotImplementedException("Brak sposobu wydruku dla metody: " + format.ToString());
        }

        public byte[] PobierzList(string numerListu)
        {
            return null;
        }

        public byte[] PobierzEtykiete(string numerListu)
        {
            return null;
        }
        #endregion

        #region ODBIORY MASOWE
        public byte[] PrzygotujDPP(List<string> numeryListow, string numerKuriera)
        {
            numeryListow.ZlaczStringi(";");

            return null;
        }

        public string PobierzNumerDokumentu(string numerListu)
        {
            return string.Empty;
        }

        public byte[] PobierzDPP(string numerDpp)
        {
            return null;
        }

        #endregion

    }
}
