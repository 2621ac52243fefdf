/*
 * Builds the result of one labelling job: identifiers of the main and extra records, waybill and
 * parcel numbers, saved label files, an error message and a job status. Static factory methods
 * produce each outcome: a success from a prepared waybill state, a failure with an explicit
 * message and status, a failure derived from the waybill preparation state, and failures of
 * ambiguous mapping or of data reading. The waybill-based factories copy the number, parcel
 * numbers, history id and export method from StanPrzygotowaniaListuZEtykietami. The others set
 * only identifiers, message and status.
 */
using DorvaTor.Model.COMON;
using DorvaTor.Model.Etykietator.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using System;
using System.Collections.Generic;
using System.Linq;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.Etykietator.PARAMETRY
{
    public class ParametryWyjscioweEtykietatora
    {

        /// <summary>
        /// The lists start empty, so factories that do not set them still give non-null parcel
        /// numbers and label paths.
        /// </summary>
        public ParametryWyjscioweEtykietatora()
        {
            NumeryPaczek = new List<string>();
            ZapisanePlikiEtykiet = new List<string>();
            Dodatkowe = new List<IdentyfikatoryRekordu>();
        }

        public IdentyfikatoryRekordu Glowny { get; set; }

        public List<IdentyfikatoryRekordu> Dodatkowe { get; set; } 

        public string NumerListu { get; set; }

        public List<string> NumeryPaczek { get; set; }

        public int IdListuHistoria { get; set; }

        public string KomunikatBledu { get; set; }

        public List<string> ZapisanePlikiEtykiet { get; set; }

        public StatusWykonaniaZadania Status { get; set; }
        public MetodaEksportuEnum Metoda { get; set; }
        /// <summary>
        /// Takes the message and status from the caller unchanged. The waybill number becomes an
        /// empty string when it or the state is null, the parcel list is empty when there are no
        /// sub-parcels, and the export method is value 0 when no waybill was sent.
        /// </summary>
        public static ParametryWyjscioweEtykietatora WyznaczNegatywne(
            IdentyfikatoryRekordow identyfikatory,
            StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaListu,
            List<string> zapisaneEtykiety,
            string dodatkowyKomunikat, StatusWykonaniaZadania status)
        {
            // Dodatkowe is assigned the identifiers' list itself, so both objects refer to the
            // same list.
            var parametry = new ParametryWyjscioweEtykietatora
            {
                Glowny = identyfikatory.Glowny,
                Dodatkowe = identyfikatory.Dodatkowe,
                NumerListu = stanPrzygotowaniaListu?.NumerListu ?? string.Empty,
                NumeryPaczek = stanPrzygotowaniaListu.Podpaczki?.Select(x => x.NumerPodpaczki).ToList() ?? new List<string>(),
                IdListuHistoria = stanPrzygotowaniaListu.IdListuHistoria,
                Metoda = stanPrzygotowaniaListu.NadanyList?.MetodaEksportu ?? 0,
                ZapisanePlikiEtykiet = zapisaneEtykiety,
                KomunikatBledu = dodatkowyKomunikat,
                Status = status
            };
            return parametry;
        }

        /// <summary>
        /// Derives both the message and the status from the preparation state of a waybill whose
        /// preparation did not succeed.
        /// </summary>
        public static ParametryWyjscioweEtykietatora WyznaczNegatywnePrzygotowanieListu(
            IdentyfikatoryRekordow identyfikatory,
            StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaListu, List<string> zapisaneEtykiety)
        {
            var parametry = new ParametryWyjscioweEtykietatora();
            parametry.Glowny = identyfikatory.Glowny;
            parametry.Dodatkowe = identyfikatory.Dodatkowe;
            parametry.NumerListu = stanPrzygotowaniaListu ?.NumerListu ?? string.Empty;
            parametry.NumeryPaczek = stanPrzygotowaniaListu.Podpaczki?.Select(x => x.NumerPodpaczki).ToList() ?? new List<string>();
            parametry.Metoda = stanPrzygotowaniaListu.NadanyList?.MetodaEksportu ?? 0;
            parametry.IdListuHistoria = stanPrzygotowaniaListu.IdListuHistoria;
            parametry.ZapisanePlikiEtykiet = zapisaneEtykiety;

                // Message precedence: the state's errors joined by new lines come first. Next is a
                // dedicated text naming the carrier-side id when the waybill was registered but
                // got no number, and otherwise a generic text is used. For example, no errors and
                // status ZarejestrowanoListBrakNumeru give the registered-without-number message.
                if (stanPrzygotowaniaListu?.Bledy != null && stanPrzygotowaniaListu.Bledy.Any())
                {
                    parametry.KomunikatBledu = Laczenie.ZlaczStringi(stanPrzygotowaniaListu.Bledy, Environment.NewLine);
                }
                else if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    parametry.KomunikatBledu = "Zarejestrowano list w api przewoźnika '" + stanPrzygotowaniaListu.IdListuOperator + "' ale operator nie przydzielił numeru listu.";
                }
                else
                {
                    parametry.KomunikatBledu = "Nieokreślony błąd";
                }

                // Maps the preparation status to a job status. Only the seven statuses tested
                // below are handled, and any other status throws InvalidOperationException.
                if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.BladKomunikacyjny)
                {
                    parametry.Status = StatusWykonaniaZadania.BladKomunikacyjnyPrzyPrzygotowaniuListu;
                }
                else if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.BladLogikiBiznesowej)
                {
                    parametry.Status = StatusWykonaniaZadania.BladBiznesowyPrzyPrzygotowaniuListu;
                }
                else if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.Blad
                   || stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.PrzygotowanoListBladPobrania
                   || stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.ZarejestrowanoListBrakNumeru)
                {
                    // A generic error, a prepared waybill whose download failed, and a waybill
                    // registered without a number all lead to the same preparation-error status.
                    parametry.Status = StatusWykonaniaZadania.BladPrzyPrzygotowaniuListu;
                }
                else if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.WeryfikacjaWewnetrzna)
                {
                    // Internal verification is reported with the same generic preparation-error
                    // status.
                    parametry.Status = StatusWykonaniaZadania.BladPrzyPrzygotowaniuListu;
                }
                else if (stanPrzygotowaniaListu.Status == StatusPrzygotowaniaListu.AnulowanePrzezUzytkownika)
                {
                    parametry.Status = StatusWykonaniaZadania.PrzygotowanieListuAnulowanePrzezUzytkownika;
                }
                else
                {
                    throw new InvalidOperationException($"Brak obslugi błęduprzygotowania listu: {stanPrzygotowaniaListu.Status}");
                }

            return parametry;
        }

        /// <summary>
        /// Used when record mapping is ambiguous. Waybill fields keep their defaults: a null
        /// number, empty parcel and label lists, history id 0 and Metoda at value 0.
        /// </summary>
        public static ParametryWyjscioweEtykietatora WyznaczNegatywneNiejednoznaczneMapowanie(
            IdentyfikatoryRekordow identyfikatory, string komunikat)
        {
            return  new ParametryWyjscioweEtykietatora
            {
                Glowny = identyfikatory.Glowny,
                Dodatkowe = identyfikatory.Dodatkowe,
                KomunikatBledu = komunikat,
                Status = StatusWykonaniaZadania.NiejednoznaczneMapowanie,
            };
        }

        /// <summary>
        /// Has the same shape as the ambiguous-mapping failure, but carries the data-reading error
        /// status.
        /// </summary>
        public static ParametryWyjscioweEtykietatora WyznaczNegatywnePobranieDanych(IdentyfikatoryRekordow identyfikatory, string komunikat)
        {
            return new ParametryWyjscioweEtykietatora
            {
                Glowny = identyfikatory.Glowny,
                Dodatkowe = identyfikatory.Dodatkowe,
                KomunikatBledu = komunikat,
                Status = StatusWykonaniaZadania.BladPrzyOdczytaniuDanych,
            };
        }

        /// <summary>
        /// Gives the success result, yet the state may still carry errors. These are kept in
        /// KomunikatBledu joined by semicolons, not by new lines as in the negative preparation
        /// factory. With no errors the message is an empty string, not null.
        /// </summary>
        public static ParametryWyjscioweEtykietatora WyznaczPozytywne(
            IdentyfikatoryRekordow identyfikatory,
            StanPrzygotowaniaListuZEtykietami stanPrzygotowaniaList,
            List<string> zapisaneEtykiety)
        {

            var parametry = new ParametryWyjscioweEtykietatora();
            parametry.Status = StatusWykonaniaZadania.Sukces;
            parametry.Glowny = identyfikatory.Glowny;
            parametry.Dodatkowe = identyfikatory.Dodatkowe;
            parametry.NumerListu = stanPrzygotowaniaList.NumerListu;
            parametry.NumeryPaczek = stanPrzygotowaniaList.Podpaczki?.Select(x => x.NumerPodpaczki).ToList() ?? new List<string>();
      
            parametry.Metoda = stanPrzygotowaniaList.NadanyList?.MetodaEksportu ?? 0;
            parametry.IdListuHistoria = stanPrzygotowaniaList.IdListuHistoria;
            parametry.ZapisanePlikiEtykiet = zapisaneEtykiety;

            if (stanPrzygotowaniaList.Bledy != null && stanPrzygotowaniaList.Bledy.Any())
            {
                var laczonyKomunikat = Laczenie.ZlaczStringi(stanPrzygotowaniaList.Bledy, ";");
                parametry.KomunikatBledu = laczonyKomunikat;
            }
            else
            {
                parametry.KomunikatBledu = string.Empty;
            }


            return parametry;
        }

    }

}
