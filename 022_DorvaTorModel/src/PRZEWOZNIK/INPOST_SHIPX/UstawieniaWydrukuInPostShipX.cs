/*
 * Print settings for ShipX labels that add a label format and kind to the shared print settings
 * base and name the file they are saved to through GetNazwaPliku.
 */
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using System;

namespace DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX
{
    [Serializable]
    public class UstawieniaWydrukuInPostShipX : UstawieniaWydrukuBase,
        ModelSTD.USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        #region PROPERTIES
        /// <summary>
        /// Public, static and not read-only, so assigning it changes the file name that every
        /// instance reports.
        /// </summary>
        public static string NAZWA_PLIKU = "inpost_shipx_ustawienia_wydruku.xml";

        private FormatEtykietyShipXEnum _formatEtykiety;
        private RodzajEtykietyShipXEnum _rodzajEtykiety;

        /// <summary>
        /// Defaults are printing the label on export, one copy, A6 format and PDF kind.
        /// </summary>
        public UstawieniaWydrukuInPostShipX()
        {
            this.DrukujEtykietePrzyEksporcie = true;
            this.LiczbaKopiiDpp = 1;
            this.FormatEtykiety = FormatEtykietyShipXEnum.A6;
            this.RodzajEtykiety = RodzajEtykietyShipXEnum.Pdf;
        }

        public FormatEtykietyShipXEnum FormatEtykiety
        {
            get
            {
                return this._formatEtykiety;
            }

            set
            {
                // Setting the current value again raises no change notification; OnPropertyChanged
                // is inherited from the base class.
                if (this._formatEtykiety == value)
                {
                    return;
                }

                this._formatEtykiety = value;
                this.OnPropertyChanged(jq.FormatEtykiety);
            }
        }

        public RodzajEtykietyShipXEnum RodzajEtykiety
        {
            get
            {
                return this._rodzajEtykiety;
            }

            set
            {
                if (this._rodzajEtykiety == value)
                {
                    return;
                }

                this._rodzajEtykiety = value;
                this.OnPropertyChanged(jq.RodzajEtykiety);
            }
        }
        #endregion

        #region INTERFACES

        /// <summary>
        /// Returns the shared static name, so all instances point at the same file.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion
    }
}
