/*
 * Adds three enum print options with change notification on top of UstawieniaWydrukuBase, and
 * reports a fixed file name through IUstawienieZapisywalneDoPliku. The constructor fills defaults,
 * and each setter stores and notifies only when the value actually differs.
 */
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;


namespace DorvaTor.ModelSTD.PRZEWOZNIK.GEIS
{
    [Serializable]
    public class UstawieniaWydrukuGeis : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// NAZWA_PLIKU is public, static and not readonly, so reassigning it anywhere changes what
        /// GetNazwaPliku returns for every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "geis_wydruki.xml";
        /// <summary>
        /// Defaults go through the setters. If one already equals the enum field's default value,
        /// that setter returns early and raises nothing.
        /// </summary>
        public UstawieniaWydrukuGeis()
        {
            DrukujEtykietePrzyEksporcie = true;
            LiczbaKopiiDpp = 1;
            RozdzielczoscEtykiety = RozdzielczoscEtykietyGeis.Dpi200;
            FormatEtykiety = FormatEtykietyGeis.Pdf;
            PozycjaEtykiety = PozycjaEtykietyGeis.LewaGora;
        }

        private RozdzielczoscEtykietyGeis rozdzielczoscEtykiety;

        public RozdzielczoscEtykietyGeis RozdzielczoscEtykiety
        {
            get { return rozdzielczoscEtykiety; }
            set
            {
                if (this.rozdzielczoscEtykiety == value) return;
                this.rozdzielczoscEtykiety = value;
                OnPropertyChanged(ArgumentyZmian.RozdzielczoscEtykiety);
            }
        }

        private FormatEtykietyGeis formatEtykiety;

        public FormatEtykietyGeis FormatEtykiety
        {
            get { return formatEtykiety; }
            set
            {
                if (this.formatEtykiety == value) return;
                this.formatEtykiety = value;
                OnPropertyChanged(ArgumentyZmian.FormatEtykiety);
            }
        }

        private PozycjaEtykietyGeis pozycjaEtykiety;

        public PozycjaEtykietyGeis PozycjaEtykiety
        {
            get { return pozycjaEtykiety; }
            set
            {
                if (this.pozycjaEtykiety == value) return;
                this.pozycjaEtykiety = value;
                OnPropertyChanged(ArgumentyZmian.PozycjaEtykiety);
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
