/*
 * Settings for the Subiekt nexo status transfer task. RodzajZadania is fixed to
 * SubiektNexoPrzeniesienieStatusu, and a default StatusyWydaniaDoSubiektaNexoUstawienia is created
 * so the nested settings start non-null.
 */
using System;
using System.Linq;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.ModelSTD.ROZSZEZENIA;
using DorvaTor.ModelSTD.UTILS;
using DorvaTor.SUBIEKT_NEXO.WYDANIA;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia : UstawienieZadaniaBase
    {
        private StatusyWydaniaDoSubiektaNexoUstawienia _ustawienia;

        public PrzeniesienieStatusuWydaniaDoSubiektaNexoUstawienia()
        {
            Ustawienia = new StatusyWydaniaDoSubiektaNexoUstawienia();
            RodzajZadania = RodzajZadania.SubiektNexoPrzeniesienieStatusu;
        }

        public StatusyWydaniaDoSubiektaNexoUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                Rejestruj();
            }
        }

        public override string ToString()
        {
            // Lists each configured status by the description of its DlaStanu value, joined with
            // ", ". For example, two entries described A and B give "A, B". Ustawienia and its
            // Statusy list must both be non-null here, or Select throws.
            return Laczenie.ZlaczStringi(Ustawienia.Statusy.Select(x => x.DlaStanu.GetOpis()).ToList(), ", ");
        }
    }
}
