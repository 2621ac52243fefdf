/*
 * Holds the print settings for this carrier's labels and dispatch documents, and names the XML
 * file they are kept in. Each list property calls OnPropertyChanged only when a different list
 * instance is assigned.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using DorvaTor.Model.PRZEWOZNIK.POST_INT.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.POST_INT
{
    [Serializable]
    public class UstawieniaWydrukuPostInt : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Every caller of GetNazwaPliku gets this name, so changing it changes the file name used
        /// for these settings.
        /// </summary>
        public const string NAZWA_PLIKU = "post_int_ustawienia_wydruku.xml";

        private List<FormatWydrukuPostInt> formatyEtykiet;

        public UstawieniaWydrukuPostInt()
        {
            // A fresh instance starts with two empty lists rather than null, though the setters
            // still accept null later.
            FormatyEtykiet = new List<FormatWydrukuPostInt>();
            FormatyDispatch = new List<FormatWydrukuDispatchPostInt>();
        }

        public List<FormatWydrukuPostInt> FormatyEtykiet
        {
            get => formatyEtykiet;
            set
            {
                // Equals on two lists compares references, so assigning the same list again is
                // ignored, and adding or removing items calls no OnPropertyChanged.
                if (Equals(formatyEtykiet, value))
                    return;

                formatyEtykiet = value;
                OnPropertyChanged(nameof(FormatyEtykiet));
            }
        }

        private List<FormatWydrukuDispatchPostInt> formatyDispatch;
        public List<FormatWydrukuDispatchPostInt> FormatyDispatch
        {
            get => formatyDispatch;
            set
            {
                if (Equals(formatyDispatch, value))
                    return;

                formatyDispatch = value;
                OnPropertyChanged(nameof(FormatyDispatch));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
