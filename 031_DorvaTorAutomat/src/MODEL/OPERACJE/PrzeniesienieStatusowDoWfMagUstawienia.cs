/*
 * Settings for the WF-MAG status transfer task. RodzajZadania is fixed to
 * WfMagPrzeniesienieStatusu, and the nested settings start as a new default object that the task
 * passes to its processor.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.WFMAG.MODEL.STATUSY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class PrzeniesienieStatusowDoWfMagUstawienia : UstawienieZadaniaBase
    {
        private UstawieniaPrzenoszeniaStatusowWfMag _ustawienia;

        public PrzeniesienieStatusowDoWfMagUstawienia()
        {
            Ustawienia = new UstawieniaPrzenoszeniaStatusowWfMag();
            RodzajZadania = RodzajZadania.WfMagPrzeniesienieStatusu;
        }

        public UstawieniaPrzenoszeniaStatusowWfMag Ustawienia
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
            // Falls back to "Brak obiektu" when the nested settings were set to null, so a null
            // nested object does not throw here.
            return Ustawienia?.ToString() ?? "Brak obiektu";
        }
    }
}
