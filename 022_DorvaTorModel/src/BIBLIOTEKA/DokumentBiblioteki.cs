/*
 * A serializable model of a library document holds its ID, audit data, a template flag, a kind
 * taken from a dictionary, a name, a description, and who it came from, who it went to and when
 * each happened. Every property setter first compares the new value with the stored one and raises
 * PropertyChanged, with a cached args instance, only when they differ. The static Konwertuj builds
 * an instance from one DataRow, matching the kind against a supplied list of dictionary values and
 * delegating the audit columns to DaneAudytowe.Konwertuj.
 */
using System;
using System.Collections.Generic;
using System.Data;
using FirebirdSql.Data.FirebirdClient;
using System.Linq;
using System.Globalization;
using System.ServiceModel;
using DorvaTor.ModelSTD.SLOWNIKI;
using DorvaTor.ModelSTD;
using DorvaTor.ModelSTD.COMMON;

namespace DorvaTor.Model.BIBLIOTEKA
    {
    [Serializable]
    public class DokumentBiblioteki : global::DorvaTor.ModelSTD.COMMON.INTERFEJSY.IAudytowalny, System.ComponentModel.INotifyPropertyChanged
    {
        #region Fields

        private int id;
        private DaneAudytowe audyt;
        private bool czyWzorzec;
        private WartoscSlownika rodzaj;
        private string nazwa;
        private string opis;
        private DaneKontrahenta otrzymanoOd;
        /// <summary>
        /// Left at default(DateTime), which is DateTime.MinValue, the same value Konwertuj stores
        /// for a NULL date column, so MinValue reads as "no date".
        /// </summary>
        private DateTime dataOtrzymania;
        private DaneKontrahenta przekazaneDo;
        private DateTime dataPrzekazania;
        #endregion 

        #region Kontruktory

        /// <summary>
        /// Fills the reference properties with empty objects so a fresh instance has no null Audyt,
        /// Rodzaj, OtrzymanoOd or PrzekazaneDo; the setters fire here, but no handler can be
        /// attached yet.
        /// </summary>
        public DokumentBiblioteki()
        {
            Audyt = new DaneAudytowe(0);
            Rodzaj = new WartoscSlownika();
            OtrzymanoOd = new DaneKontrahenta();
            PrzekazaneDo = new DaneKontrahenta();
        }

        #endregion

        #region Właściwości

        public int ID
        {
            get
            {
                return id;
            }
            set
            {
                // Assigning the current value returns early, so bound listeners see no redundant
                // change notifications.
                if (id == value)
                {
                    return;
                }
                id = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.ID);
            }
        }
        public DaneAudytowe Audyt
        {
            get
            {
                return audyt;
            }
            set
            {
                // object.Equals treats two nulls as equal and null versus non-null as a change;
                // otherwise it defers to the instance's Equals.
                if (object.Equals(audyt, value))
                {
                    return;
                }
                audyt = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.Audyt);
            }
        }
        public bool CzyWzorzec
        {
            get
            {
                return czyWzorzec;
            }
            set
            {
                if (czyWzorzec == value)
                {
                    return;
                }
                czyWzorzec = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.CzyWzorzec);
            }
        }
        public WartoscSlownika Rodzaj
        {
            get
            {
                return rodzaj;
            }
            set
            {
                if (object.Equals(rodzaj, value))
                {
                    return;
                }
                rodzaj = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.Rodzaj);
            }
        }
        public string Nazwa
        {
            get
            {
                return nazwa;
            }
            set
            {
                // Ordinal comparison means a change of letter case alone, such as "abc" to "ABC",
                // still notifies, and null versus "" counts as a change.
                if (string.Equals(nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                nazwa = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.Nazwa);
            }
        }
        public string Opis
        {
            get
            {
                return opis;
            }
            set
            {
                if (string.Equals(opis, value, StringComparison.Ordinal))
                {
                    return;
                }
                opis = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.Opis);
            }
        }
        public DaneKontrahenta OtrzymanoOd
        {
            get
            {
                return otrzymanoOd;
            }
            set
            {
                if (object.Equals(otrzymanoOd, value))
                {
                    return;
                }
                otrzymanoOd = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.OtrzymanoOd);
            }
        }
        public DateTime DataOtrzymania
        {
            get
            {
                return dataOtrzymania;
            }
            set
            {
                // DateTime.Equals compares ticks only, so the same tick count with a different
                // DateTimeKind raises no notification.
                if (DateTime.Equals(dataOtrzymania, value))
                {
                    return;
                }
                dataOtrzymania = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.DataOtrzymania);
            }
        }
        public DaneKontrahenta PrzekazaneDo
        {
            get
            {
                return przekazaneDo;
            }
            set
            {
                if (object.Equals(przekazaneDo, value))
                {
                    return;
                }
                przekazaneDo = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.PrzekazaneDo);
            }
        }
        public DateTime DataPrzekazania
        {
            get
            {
                return dataPrzekazania;
            }
            set
            {
                if (DateTime.Equals(dataPrzekazania, value))
                {
                    return;
                }
                dataPrzekazania = value;

                OnPropertyChanged(PropertyChangedEventArgsCache.DataPrzekazania);
            }
        }

        #endregion

        #region Metody

        public static DokumentBiblioteki Konwertuj(DataRow dr, string formatDaty, CultureInfo kultura, List<WartoscSlownika> wartosci)
                {
            // Convert.ToInt32 throws on DBNull, so the ID and RODZAJ columns must be non-null and
            // numeric.
            DokumentBiblioteki e = new DokumentBiblioteki { ID = Convert.ToInt32(dr["ID"]) };
            var idRodzaju = Convert.ToInt32(dr["RODZAJ"]);
            // Looks up the kind by its ID in the supplied dictionary list. If no entry matches,
            // Rodzaj becomes null and replaces the constructor's default.
            e.Rodzaj = wartosci.FirstOrDefault(x => x.ID == idRodzaju);
            // The parsed audit object replaces the constructor's one, and CzyActive is written
            // only after it, because setting it earlier would be lost with the replaced instance.
            e.Audyt = DaneAudytowe.Konwertuj(dr);
            // Flag columns count as true only when their text is exactly "1"; DBNull turns into an
            // empty string and so reads as false.
            e.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            e.CzyWzorzec = dr["CZY_WZORZEC"].ToString() == "1";
            // DBNull.ToString() returns an empty string, so NULL text columns end up as "" rather
            // than null.
            e.Nazwa = dr["NAZWA"].ToString();
            e.Opis = dr["OPIS"].ToString();
            // The column value is converted to text and parsed back with kultura, so its string
            // form must be readable under that culture; a NULL column yields DateTime.MinValue
            // instead.
            e.DataOtrzymania = dr["OTRZ_DATA"] != DBNull.Value ? DateTime.Parse(dr["OTRZ_DATA"].ToString(), kultura) : DateTime.MinValue;
            e.DataPrzekazania = dr["PRZEK_DATA"] != DBNull.Value ? DateTime.Parse(dr["PRZEK_DATA"].ToString(), kultura) : DateTime.MinValue;

            // A new contact object replaces the existing one before its fields are filled, so its
            // change event fires while Nazwa, Email and Adres are still unset.
            e.OtrzymanoOd = new DaneKontrahenta();
            e.OtrzymanoOd.Nazwa = dr["OTRZ_NAZWA"].ToString();
            e.OtrzymanoOd.Email = dr["OTRZ_EMAIL"].ToString();
            e.OtrzymanoOd.Adres = dr["OTRZ_ADRES"].ToString();

            e.PrzekazaneDo = new DaneKontrahenta();
            e.PrzekazaneDo.Nazwa = dr["PRZEK_NAZWA"].ToString();
            e.PrzekazaneDo.Email = dr["PRZEK_EMAIL"].ToString();
            e.PrzekazaneDo.Adres = dr["PRZEK_ADRES"].ToString();

            return e;
                }

        #endregion

        #region INotifyPropertyChanged members

        /// <summary>
        /// The field: target puts NonSerialized on the compiler-generated delegate field, so
        /// subscribers are left out of binary serialization.
        /// </summary>
        [field: NonSerialized]
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // Copying the delegate to a local first means a handler removed between the null check
            // and the call cannot cause a NullReferenceException.
            System.ComponentModel.PropertyChangedEventHandler propertyChanged = PropertyChanged;
            if (propertyChanged != null)
            {
                propertyChanged(this, eventArgs);
            }
        }

        #endregion
    }
}
