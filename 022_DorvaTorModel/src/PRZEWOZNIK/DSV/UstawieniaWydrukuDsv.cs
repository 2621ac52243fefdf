/*
 * Adds FormatEtykiety and CzyDrukarkaTermiczna to the inherited print settings and supplies the
 * file name they are saved under. Change notification goes through the inherited
 * RaisePropertyChanged after the usual differs-check.
 */
using System;
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    [Serializable()]
    public class UstawieniaWydrukuDsv : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        #region Field Members

        private FormatEtykietyDsv _FormatEtykiety;
        private Boolean _CzyDrukarkaTermiczna;

        #endregion //Field Members

        public static String NAZWA_PLIKU = "dsv_ustawienia_wydruku.xml";

        /// <summary>
        /// Runs after the base constructor, so these two values replace whatever the base set for
        /// them.
        /// </summary>
        public UstawieniaWydrukuDsv() : base()
        {
            this.LiczbaKopiiDpp = 1;
            this.DrukujEtykietePrzyEksporcie = true;
        }

        public FormatEtykietyDsv FormatEtykiety
        {
            set
            {
                if (this._FormatEtykiety != value)
                {
                    this._FormatEtykiety = value;
                    this.RaisePropertyChanged(EdiProperties.FormatEtykiety);
                }
            }
            get { return _FormatEtykiety; }
        }

        public Boolean CzyDrukarkaTermiczna
        {
            set
            {
                if (this._CzyDrukarkaTermiczna != value)
                {
                    this._CzyDrukarkaTermiczna = value;
                    this.RaisePropertyChanged(EdiProperties.CzyDrukarkaTermiczna);
                }
            }
            get { return _CzyDrukarkaTermiczna; }
        }

        #region Pliki

        /// <summary>
        /// Returns the current value of the public static NAZWA_PLIKU field, so reassigning that
        /// field changes the file name for every instance.
        /// </summary>
        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }

        #endregion
    }
}
