/*
 * Serializable settings for the Subiekt GT dispatch-status task, wrapping a
 * PrzenoszenieStatusuWydaniaSubiektGtUstawienia object. The constructor sets RodzajZadania to
 * SubiektGtStatusWydania.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using DorvaTor.SUBIEKT_GT.WYDANIA;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    /// <summary>
    /// Ustawienia zadania zmiany statusów w Subiekcie GT 
    /// </summary>
    [Serializable]
    public class PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia : UstawienieZadaniaBase
    {
        private PrzenoszenieStatusuWydaniaSubiektGtUstawienia _ustawienia;

        public PrzeniesienieStatusuWydaniaDoSubiektaGtUstawienia()
        {
            Ustawienia = new PrzenoszenieStatusuWydaniaSubiektGtUstawienia();
            RodzajZadania = RodzajZadania.SubiektGtStatusWydania;
        }

        public PrzenoszenieStatusuWydaniaSubiektGtUstawienia Ustawienia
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
