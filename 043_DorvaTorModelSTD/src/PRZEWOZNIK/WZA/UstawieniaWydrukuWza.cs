/*
 * Holds label printing settings for this carrier and supplies, through GetNazwaPliku, the name of
 * the XML file they are saved to.
 */
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.PRZEWOZNIK.WZA.ENUMS;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class UstawieniaWydrukuWza : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public UstawieniaWydrukuWza()
        {
            // New settings print a label on export, use the A6 format and print one copy.
            DrukujEtykietePrzyEksporcie = true;
            FormatEtykiety = FormatEtykietyWza.A6;
            LiczbaKopiiDpp = 1;
        }




        /// <summary>
        /// This is a static, writable field, so reassigning it changes the file name that every
        /// instance returns.
        /// </summary>
        public static string NAZWA_PLIKU = "wza_ustawienia_wydruku.xml";
        public FormatEtykietyWza FormatEtykiety
        {
            get => _formatEtykiety;
            set
            {
                if (_formatEtykiety == value) return;
                _formatEtykiety = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatEtykiety)));
            }
        }
        private FormatEtykietyWza _formatEtykiety;
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
