/*
 * Settings for the database cleanup task. RodzajZadania is fixed to CzyszczenieBazy, and the class
 * holds a day count and a flag for letter details, both read by CzyszczenieBazy.Wykonaj. The class
 * also implements ICzyszczenieBazyUstawienia.
 */
using System;
using DorvaTor.Automat.MODEL.ENUMS;
using System.ComponentModel;
using DorvaTor.ModelSTD.HISTORIA;

namespace DorvaTor.Automat.MODEL.OPERACJE
{
    [Serializable]
    public class CzyszczenieBazyUstawienia :UstawienieZadaniaBase, ICzyszczenieBazyUstawienia
    {
        private int _liczbaDni;
        private bool _wTymSzczegolyListow;

        public CzyszczenieBazyUstawienia()
        {
            RodzajZadania = RodzajZadania.CzyszczenieBazy;
        }
        
        [DisplayName("Liczba dni")]
        [Description("Liczba dni sprzed których mają być usuwane dane")]
        public int LiczbaDni
        {
            get => _liczbaDni;
            set
            {
                // Each setter calls Rejestruj only on an actual change, so reassigning the current
                // value has no effect.
                if (_liczbaDni == value)
                {
                    return;
                }

                _liczbaDni = value;
                Rejestruj();
            }
        }
        
        /// <summary>
        /// CzyszczenieBazy deletes detail records only when this flag is set.
        /// </summary>
        [DisplayName("Dane szczegółowe listów")]
        [Description("Dane listów z zakładek przewoźnika")]
        public bool SzczegolyListu
        {
            get => _wTymSzczegolyListow;
            set
            {
                if (_wTymSzczegolyListow == value)
                {
                    return;
                }

                _wTymSzczegolyListow = value;
                Rejestruj();
            }
        }

        /// <summary>
        /// For example, LiczbaDni = 30 gives "Czyszczenie po 30 dniach". The SzczegolyListu flag
        /// does not appear in this text.
        /// </summary>
        public override string ToString()
        {
            return $"Czyszczenie po {LiczbaDni} dniach";
        }
    }

}
