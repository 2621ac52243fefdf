/*
 * A library file record linked to another object, which adds audit data and change notification to
 * the fields inherited from PlikZBazy. There are three ways to create one. The default constructor
 * uses audit id 0. The FileInfo constructor records the name, extension and size of a file on disk
 * and stamps the logged-in user. Konwertuj reads a database row by column name. IAudytowalny.ID
 * maps onto the inherited ID.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.BIBLIOTEKA;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.IO;

namespace DorvaTor.Model.BIBLIOTEKA  {

    [Serializable]
    public class PlikBiblioteki : PlikZBazy, IAudytowalny, INotifyPropertyChanged
    {
        public PlikBiblioteki()
        {
            this.Audyt = new DaneAudytowe(0);
        }

        public PlikBiblioteki(RodzajObiektu rodzaj, int idObiektu, System.IO.FileInfo fi)
        {
            // The existence check runs first, so a missing file throws before any audit data is
            // created.
            if (!fi.Exists)
                throw new InvalidOperationException("Plik nie istnieje: " + fi.FullName);

            this.Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego());

            this.IdPowiazanegoObiektu = idObiektu;
            this.RodzajPowiazanegoObiektu = rodzaj;
            this.NazwaOryginalna = fi.Name;
            // Extension includes the leading dot, such as ".pdf", or is empty when the name has
            // none.
            this.Rozszerzenie = fi.Extension;
            // Size is stored in kilobytes as a decimal, so 1536 bytes gives 1.5.
            this.Rozmiar = (decimal)fi.Length / 1024m;
        }

        private DaneAudytowe audyt;

        #region Properties

        public DaneAudytowe Audyt
        {
            get
            {
                return audyt;
            }

            set
            {
                // object.Equals accepts null on either side, so clearing the audit data with null
                // raises an event only when a value was present.
                if (object.Equals(this.audyt, value))
                    return;
                this.audyt = value;
                this.OnPropertyChanged(ArgumentyZmianWlasciwosci.Audyt);
            }
        }
        #endregion Properties

        public static PlikBiblioteki Konwertuj(DataRow dr, CultureInfo kultura)
        {
            var model = new PlikBiblioteki();

            model.ID = Convert.ToInt32(dr["ID"]);
            // The value goes through UInt32 before the enum cast, so a negative column value
            // throws an OverflowException.
            model.RodzajPowiazanegoObiektu = (RodzajObiektu)Convert.ToUInt32(dr["RODZAJ_OBIEKTU"]);
            model.IdPowiazanegoObiektu = Convert.ToInt32(dr["ID_OBIEKTU"]);
            model.Audyt = DaneAudytowe.Konwertuj(dr);
            // The record counts as active only when the text is exactly "1"; "0", DBNull or any
            // other text gives false. It is set after DaneAudytowe.Konwertuj, so this value wins.
            model.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            model.NazwaOryginalna = dr["NAZWA_ORYGINAL"].ToString();
            model.NazwaWArchiwum = dr["NAZWA_W_ZBIORZE"].ToString();
            model.Nazwa = dr["NAZWA"].ToString();
            // Convert.ToDecimal, like Convert.ToInt32 above, throws on DBNull, so these columns
            // must hold values.
            model.Rozmiar = Convert.ToDecimal(dr["ROZMIAR"]);
            model.Rozszerzenie = dr["ROZSZERZENIE"].ToString();

            return model;
        }

        #region ImplementacjaIAuditableused

        /// <summary>
        /// The explicit implementation forwards to the inherited ID, so both views of the object
        /// share one value.
        /// </summary>
        int IAudytowalny.ID
        {
            get
            {
                return this.ID;
            }
            set
            {
                this.ID = value;
            }
        }

        #endregion

        #region ImplementacjaINotifyProperty

        [field: NonSerializedAttribute()]
        public event PropertyChangedEventHandler PropertyChanged;
        
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = this.PropertyChanged;
            if (handler != null)
                handler(this, eventArgs);
        }
        #endregion
    }
}
