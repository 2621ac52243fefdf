/*
 * Serializable settings for the Subiekt GT status-transfer task, wrapping an
 * UstawieniaPrzenoszeniaStatusowSubiektGt object. The constructor sets RodzajZadania to
 * SubiektGtPrzeniesienieStatusu.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.STATUSY;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    /// <summary>
    /// Ustawienia zadania aktualizacji statusów w Subiekcie GT 
    /// </summary>
    [Serializable]
    public class PrzeniesienieStatusowDoSubiektaGtUstawienia : UstawienieZadaniaBase
    {
        private UstawieniaPrzenoszeniaStatusowSubiektGt _ustawienia;

        public PrzeniesienieStatusowDoSubiektaGtUstawienia()
        {
            Ustawienia = new UstawieniaPrzenoszeniaStatusowSubiektGt();
            RodzajZadania = RodzajZadania.SubiektGtPrzeniesienieStatusu;
        }

        public UstawieniaPrzenoszeniaStatusowSubiektGt Ustawienia
        {
            get => _ustawienia;
            set
            {
                // A change notification is raised only when Equals reports a different value.
                if (Equals(_ustawienia, value))
                {
                    return;
                }

                _ustawienia = value;
                OnPropertyChanged(nameof(Ustawienia));
            }
        }

        public override string ToString()
        {
            // Falls back to "Brak obiektu" when the inner settings were set to null.
            return Ustawienia?.ToString() ?? "Brak obiektu";
        }
    }
}
