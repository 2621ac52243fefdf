/*
 * Settings for the label status transfer task. RodzajZadania is fixed to
 * EtykietaPrzeniesienieStatusow, and the nested PrzenoszenieStatusuUstawienia is passed whole to
 * the PrzenoszenieStatusu processor.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.Model.Etykietator.STATUSY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class PrzeniesienieStatusowDoEtykietyUstawienia : UstawienieZadaniaBase
    {
        private PrzenoszenieStatusuUstawienia _ustawienia;

        public PrzeniesienieStatusowDoEtykietyUstawienia()
        {
            Ustawienia = new PrzenoszenieStatusuUstawienia();
            RodzajZadania = RodzajZadania.EtykietaPrzeniesienieStatusow;
        }

        public PrzenoszenieStatusuUstawienia Ustawienia
        {
            get => _ustawienia;
            set
            {
                // object.Equals is true for the same reference or when both are null; otherwise it
                // defers to the nested object's Equals.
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
            return Ustawienia.ToString();
        }
    }
}
