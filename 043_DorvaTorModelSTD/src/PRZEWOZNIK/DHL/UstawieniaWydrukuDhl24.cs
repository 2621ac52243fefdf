/*
 * Adds a DHL label format to the shared print settings and names the file they are saved to. The
 * constructor sets the LBLP format, label printing on export and one copy.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.DHL
{
    [Serializable]
    public class UstawieniaWydrukuDhl24 : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// This field is static and not const, so reassigning it changes what GetNazwaPliku returns
        /// for every instance.
        /// </summary>
        public static string NAZWA_PLIKU = "dhl24_wydruki.xml";
        private FormatEtykietyDhl formatEtykiety;

        public UstawieniaWydrukuDhl24()
        {
            FormatEtykiety = FormatEtykietyDhl.LBLP;
            DrukujEtykietePrzyEksporcie = true;
            LiczbaKopiiDpp = 1;
        }

        public FormatEtykietyDhl FormatEtykiety
        {
            get => formatEtykiety;
            set
            {
                if (formatEtykiety == value) return;
                formatEtykiety = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(FormatEtykiety)));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
