/*
 * Builds the result of preparing a shipping list together with its returned label files, which are
 * kept in Pliki. Each static factory starts either from an empty state or from a copy of an
 * existing StanPrzygotowaniaListu made by UzupelnijBase. It then sets a status and appends errors
 * or files. The order matters because the error and success factories add to the Bledy and Pliki
 * already on the new object rather than replacing them.
 */
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using System;
using System.Collections.Generic;

using System.Linq;
using DorvaTor.ModelSTD.WYJATKI;

namespace DorvaTor.Model.COMON
{
    public class StanPrzygotowaniaListuZEtykietami : StanPrzygotowaniaListu
    {
        /// <summary>
        /// The empty state gets fresh Pliki and Bledy lists, so factories built on it can add
        /// errors at once.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami()
        {
            Pliki = new List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta>();
            Bledy = new List<string>();
        }

        /// <summary>
        /// Bledy is not created here; it is whatever UzupelnijBase takes from stanListu. Pliki
        /// always starts empty.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami(StanPrzygotowaniaListu stanListu)
        {
            UzupelnijBase(stanListu);
            Pliki = new List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta>();
        }

        /// <summary>
        /// A single label from the source becomes the first entry of Pliki; a null Plik leaves
        /// Pliki empty.
        /// </summary>
        public StanPrzygotowaniaListuZEtykietami(StanPrzygotowaniaListuZEtykieta stanListu)
        {
            UzupelnijBase(stanListu);
            Pliki = new List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta>();
            if (stanListu.Plik != null)
                Pliki.Add(stanListu.Plik);
        }

        /// <summary>
        /// Copies the shared preparation fields from stan one by one. Pliki and Wyjatek are not
        /// among them, so callers set those themselves.
        /// </summary>
        private void UzupelnijBase(StanPrzygotowaniaListu stan)
        {
            Status = stan.Status;
            Bledy = stan.Bledy;
            IdListuOperator = stan.IdListuOperator;
            IdListuHistoria = stan.IdListuHistoria;
            NumerListu = stan.NumerListu;
            NadanyList = stan.NadanyList;
            RekordHistoiiNadanegoListu = stan.RekordHistoiiNadanegoListu;
            Podpaczki = stan.Podpaczki;
            Request = stan.Request;
            Response = stan.Response;
            LiczbaZadan = stan.LiczbaZadan;
        }

        public List<ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta> Pliki { get; set; }

        /// <summary>
        /// The combined message text becomes the only error entry, and only after that is UstawBlad
        /// applied to that state with the exception itself.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykietami DlaBledowWeryfikacji(Exception ex)
        {
            var stan = DlaBledowWeryfikacji(ex.GetWszysktieMessage());
            stan.UstawBlad(ex);
            return stan;
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBledowWeryfikacji(string bledyPrzetwarzania)
        {
            return DlaBledowWeryfikacji(new List<string> { bledyPrzetwarzania });
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBledowWeryfikacji(List<string> bledyPrzetwarzania)
        {
            // Bledy is assigned here, so the caller's list object becomes the error list and
            // replaces the one made by the constructor.
            return new StanPrzygotowaniaListuZEtykietami
            {
                Status = StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna,
                Bledy = bledyPrzetwarzania
            };
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBledu(string blad)
        {
            // Bledy = { blad } is a collection initializer: it calls Add on the list the
            // constructor created, so the result holds exactly one error.
            return new StanPrzygotowaniaListuZEtykietami
            {
                Status = StatusPrzygotowaniaListu.Blad,
                Bledy =
                {
                    blad
                }
            };
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBledu(StanPrzygotowaniaListu stanListu, string blad)
        {
            // The same initializer appends blad after the errors copied from stanListu. For a
            // source with errors A and B, the result lists A, B, blad.
            return new StanPrzygotowaniaListuZEtykietami(stanListu)
            {
                Status = StatusPrzygotowaniaListu.Blad,
                Bledy =
                {
                    blad
                }
            };
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBledowKonwersji(List<string> bledyPrzetwarzania)
        {
            // The base factory builds the conversion-error state, and the copy constructor wraps
            // it with an empty Pliki.
            return new StanPrzygotowaniaListuZEtykietami(StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania));
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBleduPobrania(StanPrzygotowaniaListu stanPrzygotowaniaListu, List<string> bledyPobraniaEtykiety)
        {
            var stanPrzygotowania = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
            // The status marks a prepared list whose label download failed. It is set even when no
            // download errors are given.
            stanPrzygotowania.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
            // A null or empty error list adds nothing.
            if (bledyPobraniaEtykiety != null && bledyPobraniaEtykiety.Any())
            {
                stanPrzygotowania.Bledy.AddRange(bledyPobraniaEtykiety);
            }

            return stanPrzygotowania;
        }

        public static StanPrzygotowaniaListuZEtykietami DlaBleduPobrania(StanPrzygotowaniaListu stanPrzygotowaniaListu, StanLaczonyOdpowiedziPobraniaPlikow stanPobraniaEtykiet)
        {
            var stanPrzygotowania = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
            stanPrzygotowania.Status = StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania;
            // Errors and files from the combined download are appended after those copied from the
            // preparation state.
            if (stanPobraniaEtykiet.Bledy != null && stanPobraniaEtykiet.Bledy.Any())
            {
                stanPrzygotowania.Bledy.AddRange(stanPobraniaEtykiet.Bledy);
            }

            if (stanPobraniaEtykiet.Pliki != null && stanPobraniaEtykiet.Pliki.Any())
            {
                stanPrzygotowania.Pliki.AddRange(stanPobraniaEtykiet.Pliki);
            }

            // An existing exception is kept unless the download reports one.
            if (stanPobraniaEtykiet.Wyjatek != null)
            {
                stanPrzygotowania.Wyjatek = stanPobraniaEtykiet.Wyjatek;
            }
            // The download log is always appended after a line break, even when it is empty.
            // Request counts add up, so 2 preparation requests and 3 download requests give 5.
            stanPrzygotowania.RequestResponse += Environment.NewLine + stanPobraniaEtykiet.RequestResponse;
            stanPrzygotowania.LiczbaZadan += stanPobraniaEtykiet.LiczbaZadan;
            return stanPrzygotowania;
        }

        public static StanPrzygotowaniaListuZEtykietami DlaSukcesu(StanPrzygotowaniaListu stanPrzygotowaniaListu, ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPlikow stanPobraniaetykiet)
        {
            // Status stays as copied from the preparation state. Pliki of the download must not be
            // null, since List.AddRange throws ArgumentNullException on null.
            var stan = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
            stan.Pliki.AddRange(stanPobraniaetykiet.Pliki);
            return stan;
        }

        public static StanPrzygotowaniaListuZEtykietami DlaSukcesu(StanPrzygotowaniaListu stanPrzygotowaniaListu, StanLaczonyOdpowiedziPobraniaPlikow stanPobraniaetykiet)
        {
            var stan = new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu);
            stan.Pliki.AddRange(stanPobraniaetykiet.Pliki);
            return stan;
        }

        public static StanPrzygotowaniaListuZEtykietami DlaSukcesu(StanPrzygotowaniaListu stanPrzygotowaniaListu, ModelSTD.PRZEWOZNIK.COMMON.StanOdpowiedziPobraniaPliku stanPobraniaetykiety)
        {
            // Unlike the constructor that takes a single label, this adds Plik to Pliki even when
            // it is null.
            return new StanPrzygotowaniaListuZEtykietami(stanPrzygotowaniaListu)
            {
                Pliki =
                {
                    stanPobraniaetykiety.Plik
                }
            };
        }

        public static StanPrzygotowaniaListuZEtykietami DlaAnulowania()
        {
            // What UstawAnulowanie sets is defined in the base type; the state carries no files.
            var stan = new StanPrzygotowaniaListuZEtykietami();
            stan.UstawAnulowanie();
            return stan;
        }
    }
}
