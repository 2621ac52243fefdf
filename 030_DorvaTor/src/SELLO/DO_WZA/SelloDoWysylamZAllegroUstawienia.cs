using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.SELLO.DO_WZA
{
    [Serializable]
    public class SelloDoWysylamZAllegroUstawienia : SelloDoWzaUstawieniaBase, IUstawienieZapisywalneDoPliku
    {
        private string m_NazwaPliku;
        public string NazwaPliku
        {
            set
            {
                // Setting the same name again raises no change notification.
                if (String.Equals(m_NazwaPliku, value)) return;
                m_NazwaPliku = value;
                OnPropertyChanged(nameof(this.NazwaPliku));
            }
            get => m_NazwaPliku;
        }

        private string m_RegexIdPunktu;

        /// <summary>
        /// Regular expression finding the pickup point's id in the parcel's delivery address (the
        /// whole match is the id); empty means the default, the text in parentheses.
        /// </summary>
        public string RegexIdPunktu
        {
            set
            {
                if (String.Equals(m_RegexIdPunktu, value)) return;
                m_RegexIdPunktu = value;
                OnPropertyChanged(nameof(this.RegexIdPunktu));
            }
            get => m_RegexIdPunktu;
        }

        /// <summary>
        /// The save file name is whatever was last assigned to NazwaPliku, and null until it is
        /// set.
        /// </summary>
        public string GetNazwaPliku()
        {
            return this.NazwaPliku;
        }
    }
}
