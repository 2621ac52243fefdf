/*
 * Holds GLS DE print settings, chiefly the label size, and supplies the file name they are saved
 * under through the file-saving interface.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.GLS_DE.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_DE
{
    [Serializable]
    public class UstawieniaWydrukuGlsDe : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Static and not readonly, so every instance shares one value and GetNazwaPliku returns
        /// whatever it currently holds.
        /// </summary>
        public static string NAZWA_PLIKU = "gls_de_ustawienia_wydruku.xml";
        public UstawieniaWydrukuGlsDe() : base()
        {
        }

        private WielkoscEtykietyGlsDe _wielkoscEtykiety;

        public WielkoscEtykietyGlsDe WielkoscEtykiety
        {
            get
            {
                return _wielkoscEtykiety;
            }
            set
            {
                // Returning on an equal value means OnPropertyChanged fires only on a real change.
                if (_wielkoscEtykiety == value)
                {
                    return;
                }

                _wielkoscEtykiety = value;
                OnPropertyChanged(nameof(WielkoscEtykiety));
            }
        }


        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
