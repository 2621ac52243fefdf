using System;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.JAS.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Reprezentuje ustawienia dotyczące wydruku etykiet
    /// </summary>
    [System.Serializable]
    public class UstawieniaWydrukuJas : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        #region Implementation of IUstawienieZapisywalneDoPliku

        /// <summary>
        /// Static and writable, so assigning it changes the result of GetNazwaPliku for every
        /// instance.
        /// </summary>
        public static string NAZWA_PLIKU = "jas_ustawienia_wydruku.xml";
        #endregion
        /// <summary>
        /// Defaults for a new instance: label printed on export, main label as Pdf, second label as
        /// PdfLabel; printing and sending the second label stay off.
        /// </summary>
        public UstawieniaWydrukuJas()
        {
            DrukujEtykietePrzyEksporcie = true;
            FormatEtykiety = FormatEtykietyJasEnum.Pdf;
            FormatEtykiety2 = FormatEtykietyJasEnum.PdfLabel;
        }
        private FormatEtykietyJasEnum formatEtykiety;

        /// <summary>
        ///     Określa format w którym zwracana jest etykieta (wspierane formaty to Pdf, PdfLabel, Epl2)
        /// </summary>
        public FormatEtykietyJasEnum FormatEtykiety
        {
            get { return formatEtykiety; }
            set
            {
                if (formatEtykiety == value)
                    return;

                formatEtykiety = value;
                OnPropertyChanged(ArgumentyZmian.FormatEtykiety);
            }
        }

        private bool drukujEtykiete2;
        /// <summary>
        /// Opcja włącza dodatkowy wydruk drugiej etykiety
        /// </summary>
        public bool DrukujEtykiete2
        {
            // The second-label format, printer name and sending flag are kept as they are whatever
            // this flag holds; turning it off does not clear them.
            get => drukujEtykiete2;

            set
            {
                if (drukujEtykiete2 == value)
                    return;

                drukujEtykiete2 = value;
                OnPropertyChanged(ArgumentyZmian.DrukujEtykiete2);
            }
        }


        private FormatEtykietyJasEnum formatEtykiety2;
        /// <summary>
        ///     Określa format w którym zwracana jest etykieta druga (wspierane formaty to Pdf, PdfLabel, Epl2)
        /// </summary>
        public FormatEtykietyJasEnum FormatEtykiety2
        {
            get => formatEtykiety2;
            set
            {
                if (formatEtykiety2 == value)
                    return;

                formatEtykiety2 = value;
                OnPropertyChanged(ArgumentyZmian.FormatEtykiety2);
            }
        }

        private bool wysylajEtykiete2DoDrukarki;
        /// <summary>
        /// Opcja włącza dodatkowe wysyłanie etykiety 2 do drukarki
        /// </summary>
        public bool WysylajEtykiete2DoDrukarki
        {
            get => wysylajEtykiete2DoDrukarki;
            set
            {
                if (wysylajEtykiete2DoDrukarki == value)
                    return;

                wysylajEtykiete2DoDrukarki = value;
                OnPropertyChanged(ArgumentyZmian.WysylajEtykiete2DoDrukarki);
            }
        }


        private string nazwaDrukarkiEtykiety2;
        /// <summary>
        /// Nazwa drukarki na jaką mają być wysłane etykiety nr 2 (drukarki systemu)
        /// </summary>
        public string NazwaDrukarkiEtykiety2
        {
            get => nazwaDrukarkiEtykiety2;
            set
            {
                // Printer names are compared ordinally, so a change of case alone is stored and
                // raises the event.
                if (string.Equals(nazwaDrukarkiEtykiety2, value, StringComparison.Ordinal))
                    return;
                nazwaDrukarkiEtykiety2 = value;

                OnPropertyChanged(ArgumentyZmian.NazwaDrukarkiEtykiety2);
            }
        }

        /// <summary>
        /// Returns the shared static name, so every instance reports the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
