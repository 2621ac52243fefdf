/*
 * Extends the carrier's label-preparation result with the returned label file in Plik. The copy
 * constructor lifts a base result into this type, and the factory methods build error results in
 * both forms.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;

namespace DorvaTor.Model.COMON
{
    public class StanPrzygotowaniaListuZEtykieta : StanPrzygotowaniaListu
    {
        public StanPrzygotowaniaListuZEtykieta() {
            Bledy = new List<string>();
        }

        /// <summary>
        /// A shallow copy: Bledy, Podpaczki and the history record are the same objects as in the
        /// source. Plik stays null.
        /// </summary>
        public StanPrzygotowaniaListuZEtykieta(StanPrzygotowaniaListu stanListu) {
            Status = stanListu.Status;
            Bledy = stanListu.Bledy;
            IdListuOperator = stanListu.IdListuOperator;
            IdListuHistoria = stanListu.IdListuHistoria;
            NumerListu = stanListu.NumerListu;
            NadanyList = stanListu.NadanyList;
            RekordHistoiiNadanegoListu = stanListu.RekordHistoiiNadanegoListu;
            Podpaczki = stanListu.Podpaczki;
            Request = stanListu.Request;
            Response = stanListu.Response;
            LiczbaZadan = stanListu.LiczbaZadan;
        }

        public ModelSTD.PRZEWOZNIK.COMMON.ZwroconaEtykieta Plik { get; set; }

        /// <summary>
        /// The collection initializer calls Add on the list created by the parameterless
        /// constructor, so Bledy holds exactly this one message.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykieta DlaBledu(string blad) {
            return new StanPrzygotowaniaListuZEtykieta {
                Status = StatusPrzygotowaniaListu.Blad,
                Bledy = { blad }
            };
        }

        /// <summary>
        /// The base class builds the error result, which is then copied through the constructor
        /// above. Plik is left null.
        /// </summary>
        public static StanPrzygotowaniaListuZEtykieta DlaBledowKonwersji(List<string> bledyPrzetwarzania) {
            return new StanPrzygotowaniaListuZEtykieta(StanPrzygotowaniaListu.DlaBledowKonwersji(bledyPrzetwarzania));
        }
    }
}
