using System;
using System.ComponentModel;
using DorvaTor.Automat.MODEL.ENUMS;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    /// <summary>
    /// Ustawienia zadania aktualizacji statusów
    /// </summary>
    [Serializable]
    public class AktualizacjaStatusowLogistycznychUstawienia : UstawienieZadaniaBase
    {
        /// <summary>
        /// Number of days back from today from which parcels are checked.
        /// </summary>
        private int _liczbaDni;

        /// <summary>
        /// Tworzy obiekt <see cref="AktualizacjaStatusowLogistycznychUstawienia"/>
        /// </summary>
        public AktualizacjaStatusowLogistycznychUstawienia()
        {
            // A new task looks back 7 days by default.
            LiczbaDni = 7;
        }

        /// <summary>
        /// Liczba dni z jakich mają być pobierane zmiany statusów
        /// </summary>
        [Description("Liczba dni z jakich mają być pobierane zmiany statusów")]
        [DisplayName("Liczba dni")]
        public int LiczbaDni
        {
            get => _liczbaDni;
            set
            {
                // Assigning the same value raises no change notice.
                if (_liczbaDni == value)
                {
                    return;
                }
                _liczbaDni = value;
                OnPropertyChanged(nameof(LiczbaDni));
            }
        }

        /// <summary>
        /// Opis ustawień
        /// </summary>
        public override string ToString()
        {
            // Short text describing the settings, for example "Listy z 7 dni".
            return $"Listy z {LiczbaDni} dni";
        }
    }
}
