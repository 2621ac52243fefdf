using System.Collections.Generic;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.ENUMS;
using DorvaTor.ModelSTD.PRZEWOZNIK.COMMON.INTERFEJSY;

namespace DorvaTor.Model.COMON
{
    public class StanPrzydzieleniaNumeruListu : StanOdpowiedziBase
    {
        /// <summary>
        /// Both lists start empty, so callers can add to them without null checks.
        /// </summary>
        public StanPrzydzieleniaNumeruListu()
        {
            Bledy = new List<string>();
            Podpaczki = new List<PrzygotowaniaPodpaczka>();
        }

        /// <summary>
        /// Numer listu
        /// </summary>
        public string NumerListu { get; set; }


        /// <summary>
        /// Id listu przewozowego na serwerze operatora
        /// </summary>
        public string IdListuOperator { get; set; }

        public List<PrzygotowaniaPodpaczka> Podpaczki { get; set; }


        /// <summary>
        /// Status przydzielenia numeru. Sukces oznacza, że numer jest przydzielenia i został zabezpieczony dla aplikacji i umozliwia dalsze przetwarzanie
        /// </summary>
        public StatusPrzydzieleniaNumeruListu Status { get; set; }


        public int IdListuHistoria { get; set; }

        /// <summary>
        /// Returns the enum name of Status.
        /// </summary>
        public override string GetStatus()
        {
            return Status.ToString();
        }

        public static StanPrzygotowaniaListu DlaBledowKonwersji(IBledyPrzetwarzaniaKontener bledyPrzetwarzania)
        {
return DlaBledowKonwersji(bledyPrzetwarzania.GetList());
        }

        /// <summary>
        /// Builds a StanPrzygotowaniaListu, not this type, with status BladLogikiBiznesowej. It
        /// keeps the given list instance as Bledy rather than a copy.
        /// </summary>
        public static StanPrzygotowaniaListu DlaBledowKonwersji(List<string> bledyPrzetwarzania)
        {
            return new StanPrzygotowaniaListu()
            {
                Status = StatusPrzygotowaniaListu.BladLogikiBiznesowej,
                Bledy = bledyPrzetwarzania
            };
        }

    }
}
