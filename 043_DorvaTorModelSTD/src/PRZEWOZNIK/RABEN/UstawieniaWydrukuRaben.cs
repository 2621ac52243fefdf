/*
 * Holds Raben print settings on top of UstawieniaWydrukuBase: whether to print the label and the
 * waybill, the waybill format, whether to send the waybill to a printer, and that printer's name.
 * Through IUstawienieZapisywalneDoPliku it supplies the file name under which these settings are
 * stored. Setters raise PropertyChanged only on a real change.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.RABEN
{
    [Serializable]
    public class UstawieniaWydrukuRaben : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// GetNazwaPliku returns this field. Because it is public, static and not readonly,
        /// assigning it anywhere changes the file name for every instance.
        /// </summary>
        public static String NAZWA_PLIKU = "raben_ustawienia_wydruku.xml";
        private bool drukujEtykiete;
        private bool drukujListPrzewozowy;
        private FormatEtykietyRaben formatListu;
        private bool wysylajListDoDrukarki;
        private string nazwaDrukarkiList;

        public UstawieniaWydrukuRaben()
        {
            // New instances print by default: the base-class export label flag, the label and the
            // waybill are all switched on. WysylajListDoDrukarki stays false, and FormatListu
            // keeps the enum's default value.
            DrukujEtykietePrzyEksporcie = true;
            DrukujEtykiete = true;
            DrukujListPrzewozowy = true;
        }

        public bool DrukujEtykiete
        {
            get
            {
                return drukujEtykiete;
            }

            set
            {
                if (drukujEtykiete == value)
                    return;
                drukujEtykiete = value;
                OnPropertyChanged(ArgumentyZmian.DrukujEtykiete);
            }
        }
        public bool DrukujListPrzewozowy
        {
            get
            {
                return drukujListPrzewozowy;
            }

            set
            {
                if (drukujListPrzewozowy == value)
                    return;
                drukujListPrzewozowy = value;
                OnPropertyChanged(ArgumentyZmian.DrukujListPrzewozowy);
            }
        }
        public FormatEtykietyRaben FormatListu
        {
            get
            {
                return formatListu;
            }

            set
            {
                if (formatListu == value)
                    return;
                formatListu = value;
                OnPropertyChanged(ArgumentyZmian.FormatListu);
            }
        }
        public bool WysylajListDoDrukarki
        {
            get
            {
                return wysylajListDoDrukarki;
            }

            set
            {
                if (wysylajListDoDrukarki == value)
                    return;
                wysylajListDoDrukarki = value;
                OnPropertyChanged(ArgumentyZmian.WysylajListDoDrukarki);
            }
        }
        public string NazwaDrukarkiList
        {
            get
            {
                return nazwaDrukarkiList;
            }

            set
            {
                // Ordinal comparison, so null and an empty printer name count as different values
                // and switching between them is notified.
                if (string.Equals(nazwaDrukarkiList, value, StringComparison.Ordinal))
                    return;
                nazwaDrukarkiList = value;
                OnPropertyChanged(ArgumentyZmian.NazwaDrukarkiList);
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }



}
