/*
 * Holds one tracked source record: its identity in the source system, its type, its flags, and the
 * IdListu, IdPowiadomienia and IdKompletacji links. Every property setter compares the new value
 * with the stored one and raises PropertyChanged only on a real change, so repeated assignments do
 * not refresh bindings. Konwertuj builds an instance from a DataRow. GetDaneZrodla copies the
 * source identity into a separate DaneZrodla object.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.COMON
{
    /// <summary>
    /// With binary serialization, every field type, including DaneAudytowe and Zrodlo, must itself
    /// be serializable; the event's backing field is excluded.
    /// </summary>
    [Serializable]
    public class StanRekorduZrodla : IDanePms, IAudytowalny, INotifyPropertyChanged
    {
        private int id;
        private DaneAudytowe audyt;
        private TypStanuRekorduZrodlowego typ;
        private string idPms;
        private Zrodlo pms;
        private string numerPms;
        private string nazwaBazy;
        private bool czyIgnorowany;
        private int idListu;
        private int idPowiadomienia;
        private int idKompletacji;
        private bool czyPrzetworzony;

        public StanRekorduZrodla()
        {
            Audyt = new DaneAudytowe();
        }

        /// <summary>
        /// The given audit object is stored as is, null included, instead of the default that the
        /// parameterless constructor creates.
        /// </summary>
        public StanRekorduZrodla(DaneAudytowe daneAudytowe)
        {
            Audyt = daneAudytowe;
        }

        public int ID
        {
            get => id;
            set
            {
                if (id == value) return;
                id = value;
                OnPropertyChanged();
            }
        }

        public DaneAudytowe Audyt
        {
            get => audyt;
            set
            {
                // object.Equals uses reference equality unless DaneAudytowe overrides Equals, so
                // assigning an equal but separate instance may still raise the event.
                if (Equals(audyt, value)) return;
                audyt = value;
                OnPropertyChanged();
            }
        }

        public TypStanuRekorduZrodlowego Typ
        {
            get => typ;
            set
            {
                if (typ == value) return;
                typ = value;
                OnPropertyChanged();
            }
        }

        public string IdPms
        {
            get => idPms;
            set
            {
                // string.Equals compares ordinally and treats two nulls as equal, so a change in
                // letter case alone still counts as a change.
                if (string.Equals(idPms, value)) return;
                idPms = value;
                OnPropertyChanged();
            }
        }

        public Zrodlo Pms
        {
            get => pms;
            set
            {
                if (pms == value) return;
                pms = value;
                OnPropertyChanged();
            }
        }

        public string NumerPms
        {
            get => numerPms;
            set
            {
                if (string.Equals(numerPms, value)) return;
                numerPms = value;
                OnPropertyChanged();
            }
        }

        public string NazwaBazy
        {
            get => nazwaBazy;
            set
            {
                if (string.Equals(nazwaBazy, value)) return;
                nazwaBazy = value;
                OnPropertyChanged();
            }
        }

        public bool CzyIgnorowany
        {
            get => czyIgnorowany;
            set
            {
                if (czyIgnorowany == value) return;
                czyIgnorowany = value;
                OnPropertyChanged();
            }
        }

        public int IdListu
        {
            get => idListu;
            set
            {
                if (idListu == value) return;
                idListu = value;
                OnPropertyChanged();
            }
        }

        public int IdPowiadomienia
        {
            get => idPowiadomienia;
            set
            {
                if (idPowiadomienia == value) return;
                idPowiadomienia = value;
                OnPropertyChanged();
            }
        }

        public int IdKompletacji
        {
            get => idKompletacji;
            set
            {
                if (idKompletacji == value) return;
                idKompletacji = value;
                OnPropertyChanged();
            }
        }

        public bool CzyPrzetworzony
        {
            get => czyPrzetworzony;
            set
            {
                if (czyPrzetworzony == value) return;
                czyPrzetworzony = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Each column is read by name, so a missing column makes DataRow throw ArgumentException.
        /// ID, TYP and PMS must not be DBNull, since Convert.ToInt32 throws InvalidCastException on
        /// DBNull.
        /// </summary>
        public static StanRekorduZrodla Konwertuj(DataRow dr, string formatDaty, CultureInfo kultura)
        {
            var r = new StanRekorduZrodla();
            r.ID = Convert.ToInt32(dr["ID"]);
            r.Audyt = new DaneAudytowe();
            // Only the text "1" yields true; "0", "true" or an empty value give false.
            r.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
            // Integer codes are cast straight to the enums with no range check, so an unknown code
            // becomes an unnamed enum value.
            r.Typ = (TypStanuRekorduZrodlowego)Convert.ToInt32(dr["TYP"]);
            r.Pms = (Zrodlo)Convert.ToInt32(dr["PMS"]);
            // A DBNull text column becomes an empty string, because DBNull.ToString returns
            // String.Empty.
            r.IdPms = dr["ID_PMS"].ToString();
            r.NumerPms = dr["NUMER_PMS"].ToString();
            r.NazwaBazy = dr["NAZWA_BAZY_PMS"].ToString();
            r.CzyIgnorowany = dr["CZY_IGNOROWANY"].ToString() == "1";
            // A DBNull link column is stored as 0, so 0 here means no link.
            r.IdListu = dr["ID_LIST"] != DBNull.Value ? Convert.ToInt32(dr["ID_LIST"]) : 0;
            r.IdPowiadomienia = dr["ID_POWIADOMIENIA"] != DBNull.Value ? Convert.ToInt32(dr["ID_POWIADOMIENIA"]) : 0;
            r.IdKompletacji = dr["ID_KOMPLETACJI"] != DBNull.Value ? Convert.ToInt32(dr["ID_KOMPLETACJI"]) : 0;
            return r;
        }

        public DaneZrodla GetDaneZrodla()
        {
            // A new DaneZrodla is built on each call, so changes to it do not flow back into this
            // record.
            var dane = new DaneZrodla();
            dane.Id = this.IdPms;
            dane.Numer = this.NumerPms; 
            dane.Rodzaj = this.Pms;
            dane.NazwaBazy = this.NazwaBazy;
            return dane;
        }

        public override string ToString()
        {
            return $"Stan";
        }

        /// <summary>
        /// The field: target applies NonSerialized to the event's hidden delegate field, so
        /// subscribers are not serialized along with the record.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// CallerMemberName fills in the calling property's name, which is why the setters call
        /// this with no argument.
        /// </summary>
        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // With no subscribers, the null-conditional call does nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
