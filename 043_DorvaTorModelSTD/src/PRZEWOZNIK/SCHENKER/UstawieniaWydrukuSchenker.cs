/*
 * Keeps print settings for one carrier on top of UstawieniaWydrukuBase and names the file they are
 * saved to through IUstawienieZapisywalneDoPliku. The constructor sets defaults, and each setter
 * reports real changes through the inherited OnPropertyChanged.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.SCHENKER
{
    using System;
    using ModelSTD.COMMON.ABSTRAKTY;
    using ENUMS;
    using USTAWIENIA.INTERFEJSY;

    [Serializable]
    public class UstawieniaWydrukuSchenker : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Public, static and not readonly, so any code can reassign it. GetNazwaPliku then returns
        /// the new name for every instance, and the value is not part of a serialized object.
        /// </summary>
        public static string NAZWA_PLIKU = "schenker_ustawienia_wydruku.xml";

        private FormatWydrukuSchenker przesylkiPaczkowe;
        private FormatWydrukuSchenker przesylkiSystemowe;
        private string nazwaDrukarkiLP;

        /// <summary>
        /// DrukujEtykietePrzyEksporcie and LiczbaKopiiDpp belong to the base class. Both format
        /// properties start as Etykieta, and nazwaDrukarkiLP starts as null.
        /// </summary>
        public UstawieniaWydrukuSchenker()
        {
            DrukujEtykietePrzyEksporcie = true;
            LiczbaKopiiDpp = 1;            
            PrzesylkiPaczkowe = FormatWydrukuSchenker.Etykieta;
            PrzesylkiSystemowe = FormatWydrukuSchenker.Etykieta;
        }

        public FormatWydrukuSchenker PrzesylkiPaczkowe
        {
            get => przesylkiPaczkowe;
            set
            {
                if (przesylkiPaczkowe == value) return;
                przesylkiPaczkowe = value;
                OnPropertyChanged(ArgumentyZmian.PrzesylkiPaczkowe);
            }
        }

        public FormatWydrukuSchenker PrzesylkiSystemowe
        {
            get => przesylkiSystemowe;
            set
            {
                if (przesylkiSystemowe == value) return;
                przesylkiSystemowe = value;
                OnPropertyChanged(ArgumentyZmian.PrzesylkiSystemowe);
            }
        }

        public string NazwaDrukarkiLP
        {
            get => nazwaDrukarkiLP;
            set
            {
                // Ordinal and case-sensitive, so a printer name differing only in case counts as a
                // change.
                if (String.Equals(nazwaDrukarkiLP, value, StringComparison.Ordinal)) return;
                nazwaDrukarkiLP = value;
                OnPropertyChanged(ArgumentyZmian.NazwaDrukarkiLP);
            }
        }

        public string GetNazwaPliku()
        {
            // Returns the shared static, never per-instance data.
            return NAZWA_PLIKU;
        }
    }
}
