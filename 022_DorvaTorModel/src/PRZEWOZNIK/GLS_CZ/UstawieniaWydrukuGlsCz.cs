/*
 * Print settings with a label format, read from and written through Serializacja under the file
 * name NAZWA_PLIKU in the settings location.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using System;
using System.Diagnostics.CodeAnalysis;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;

namespace DorvaTor.Model.PRZEWOZNIK.GLS_CZ
{
    [Serializable]
    public class UstawieniaWydrukuGlsCz : UstawieniaWydrukuBase
    {

        // Konstruktory publiczne
        public UstawieniaWydrukuGlsCz()
        {
            // The defaults are to print the label on export, one copy and label format A6_PP;
            // Odczytaj also returns these when deserialization yields nothing.
            DrukujEtykietePrzyEksporcie = true;
            LiczbaKopiiDpp = 1;
            FormatEtykiety = FormatEtykietyGlsCz.A6_PP;
        }

        // Właściwości publiczne
        public FormatEtykietyGlsCz FormatEtykiety
        {
            get { return this.formatEtykiety; }
            set
            {
                if (this.formatEtykiety == value) return;
                this.formatEtykiety = value;
                OnPropertyChanged(PropertyChangedArgs.FormatEtykiety);
            }
        }


        // Funkcje publiczne
        [SuppressMessage("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        public static UstawieniaWydrukuGlsCz Odczytaj()
        {
            // When deserialization yields null, a new object with the constructor defaults is
            // returned, so callers never receive null.
            return Serializacja.DeSerializeObject<UstawieniaWydrukuGlsCz>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new UstawieniaWydrukuGlsCz();
        }

        public void Zapisz()
        {
            // Uses the same file name and location as Odczytaj.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }


        // Stałe publiczne
        public const string NAZWA_PLIKU = "gls_cz_wydruki.xml";


        // Pola prywatne
        private FormatEtykietyGlsCz formatEtykiety;
    }
}
