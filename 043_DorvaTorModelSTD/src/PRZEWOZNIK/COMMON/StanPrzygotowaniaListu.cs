/*
 * Outcome of preparing a list (NumerListu, operator id, Podpaczki, history links), with a
 * StatusPrzygotowaniaListu and messages in Bledy. Static factories build failed states for each
 * kind of error, and instance methods switch an existing state to an error. Some methods append to
 * Bledy, while others replace it with the caller's list.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;
using System;
using System.Collections.Generic;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.COMMON
{
    public class StanPrzygotowaniaListu : StanOdpowiedziBase
    {
        public StanPrzygotowaniaListu()
        {
            Bledy = new List<string>();
            Podpaczki = new List<PrzygotowaniaPodpaczka>();
        }

        public string NumerListu { get; set; }

        //Id on Operator
        public string IdListuOperator { get; set; }

        public List<PrzygotowaniaPodpaczka> Podpaczki { get; set; }


        public StatusPrzygotowaniaListu Status { get; set; }


        public int IdListuHistoria { get; set; }
        public DaneNadania NadanyList { get; set; }
        public RekordHistorii RekordHistoiiNadanegoListu { get; set; }
        public override string GetStatus() {
            return Status.ToString();
        }


        /// <summary>
        /// Sprawdza, czy można przystąpić do poprawienia danych bo wykryto bląd walidacji
        /// </summary>
        public bool CzyBladDoPoprawy()
        {
            // Four statuses count as correctable: Blad, BladKomunikacyjny, WeryfikacjaWewnetrzna
            // and BladLogikiBiznesowej. Any other status, including AnulowanePrzezUzytkownika,
            // gives false.
            if (new List<StatusPrzygotowaniaListu>() {
                StatusPrzygotowaniaListu.Blad,
                StatusPrzygotowaniaListu.BladKomunikacyjny,
                StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna,
                StatusPrzygotowaniaListu.BladLogikiBiznesowej
            }.Contains(this.Status)) {
                return true;
            }

            return false;
        }


        /// <summary>
        /// Sprawdzenie nie w API Zewnętrznym a w bibliotece obsługującej
        /// </summary>
        /// <param name="blad"></param>
        public void UstawBledyWalidacjiWlasnej(string blad)
        {
            UstawBledyWalidacjiWlasnej((new List<string>() { blad }));
        }


        /// <summary>
        /// Sprawdzenie nie w API Zewnętrznym a w bibliotece obsługującej
        /// </summary>
        /// <param name="bledyWalidacji"></param>
        public void UstawBledyWalidacjiWlasnej(List<string> bledyWalidacji)
        {
            // Bledy is replaced by the given list itself, so earlier messages are dropped, and
            // later Add calls on Bledy also change the caller's list.
            this.Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna;
            this.Bledy = bledyWalidacji;
        }


        public void UstawBlad(string blad)
        {
            // Unlike the validation setter, this appends, so earlier messages stay.
            this.Status = StatusPrzygotowaniaListu.Blad;
            this.Bledy.Add(blad);
        }


        public void UstawAnulowanie()
        {
            this.Status = StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika;
            this.Bledy.Add("Anulowane przez użytkownika");
        }


        public static StanPrzygotowaniaListu DlaBledowKonwersji(IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
            // Only the messages from GetList are kept, and the state gets BladLogikiBiznesowej.
            return StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania.GetList());
        }


        public static StanPrzygotowaniaListu DlaBledu(string blad)
        {
            return new StanPrzygotowaniaListu() {
                Status = StatusPrzygotowaniaListu.Blad,
                Bledy = { blad }
            };
        }


        public static StanPrzygotowaniaListu DlaBledu(string blad, string request, string response)
        {
            var s = new StanPrzygotowaniaListu() {
                Status = StatusPrzygotowaniaListu.Blad,
                Bledy = { blad }
            };
            // The request and response are stored through the base class after the failed state is
            // built.
            s.ZapiszRequestResponse(request, response);
            return s;
        }


        public static StanPrzygotowaniaListu DlaBledowKonwersji(List<string> bledyPrzetwarzania)
        {
            // The given list becomes Bledy itself, so passing null leaves Bledy null.
            return new StanPrzygotowaniaListu() {
                Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej,
                Bledy = bledyPrzetwarzania
            };
        }


        public static StanPrzygotowaniaListu DlaBledowWeryfikacji(String bledyPrzetwarzania)
        {
            return StanPrzygotowaniaListu.DlaBledowWeryfikacji((new List<string>() { bledyPrzetwarzania }));
        }


        public static StanPrzygotowaniaListu DlaBledowWeryfikacji(List<string> bledyPrzetwarzania)
        {
            // Gives the same WeryfikacjaWewnetrzna status as UstawBledyWalidacjiWlasnej, but on a
            // new object.
            return new StanPrzygotowaniaListu() {
                Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna,
                Bledy = bledyPrzetwarzania
            };
        }

        public StanPrzygotowaniaListu ZwrocJakoBlad(string blad)
        {
            // UstawBlad appends the message and sets Blad. Returning this lets a caller return the
            // failure in one statement.
            this.UstawBlad(blad);
            return this;
        }
    }
}
