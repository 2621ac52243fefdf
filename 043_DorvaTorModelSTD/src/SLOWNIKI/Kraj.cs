/*
 * Country dictionary entry that adds audit data to the short country model and can be built from a
 * database row or copied. Konwertuj fills the inherited fields and Audyt from one DataRow, and
 * Clone hands the whole object to SerializacjaXml.KlonujSerializujac.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Runtime.CompilerServices;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class Kraj : KrajSkrocony, IAudytowalny, ICloneable
    {
        #region Private Fields

        private DaneAudytowe _audyt;

        #endregion

        #region Constructors

        public Kraj()
        {
        }

        #endregion

        #region Public Properties

        public DaneAudytowe Audyt
        {
            get => _audyt;
            set
            {
                if (Equals(_audyt, value)) return;
                _audyt = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Audyt)));
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Reads the columns ID, KOD, NAZWA, CZY_UE and CZY_AKTYWNY. The flags are true only for
        /// the text "1", so "0", "True" or an empty value give false. A DBNull in KOD or NAZWA
        /// becomes an empty string, while a DBNull in ID makes Convert.ToInt32 throw.
        /// </summary>
        public static Kraj Konwertuj(DataRow dr)
        {
            var wynik = new Kraj();
            wynik.ID = Convert.ToInt32(dr["ID"]);
            wynik.Audyt = DaneAudytowe.Konwertuj(dr);
            wynik.Kod = dr["KOD"].ToString();
            wynik.Nazwa = dr["NAZWA"].ToString();
            wynik.CzyUE = dr["CZY_UE"].ToString() == "1";
            // This must run after Audyt is assigned, because assigning Audyt replaces the object
            // that holds CzyAktywny.
            wynik.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";

            return wynik;
        }

        #region Implementation of ICloneable

        public object Clone()
        {
            return SerializacjaXml.KlonujSerializujac(this);
        }

        #endregion

        #endregion
    }
}
