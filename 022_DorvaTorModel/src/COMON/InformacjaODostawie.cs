/*
 * Holds one delivery record whose properties raise PropertyChanged only when a value really
 * changes, and builds it from a database row. Konwertuj reads each column, maps DBNull to a
 * default, and assigns through the property setters. NumerPelny is computed there from Numer and
 * DataUtworzenia, so it must be set after both.
 */
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.INTERFEJSY;
using System;
using System.ComponentModel;
using System.Data;

namespace DorvaTor.Model.COMON
{
    public class InformacjaODostawie : IDaneImportowane, INotifyPropertyChanged
    {
        #region Propertiesy
        public int Id
        {
            get => id;
            set
            {
                // Equal values return early, so listeners hear only real changes; the same pattern
                // is used by every setter below.
                if (id == value)
                {
                    return;
                }
                id = value;
                OnPropertyChanged(jq.Id);
            }
        }
        public DateTime DataUtworzenia
        {
            get => dataUtworzenia;
            set
            {
                if (DateTime.Equals(dataUtworzenia, value))
                {
                    return;
                }
                dataUtworzenia = value;
                OnPropertyChanged(jq.DataUtworzenia);
            }
        }
        public string NumerDokumentu
        {
            get => numerDokumentu;
            set
            {
                // Ordinal comparison is case-sensitive, so a value differing only in letter case
                // still counts as a change and raises the event.
                if (string.Equals(numerDokumentu, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerDokumentu = value;
                OnPropertyChanged(jq.NumerDokumentu);
            }
        }
        public int Numer
        {
            get => numer;
            set
            {
                if (numer == value)
                {
                    return;
                }
                numer = value;
                OnPropertyChanged(jq.Numer);
            }
        }
        /// <summary>
        /// Numer pelny wyglada tak : NUMER/ROK
        /// </summary>
        public string NumerPelny
        {
            get => numerPelny;
            set
            {
                if (string.Equals(numerPelny, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerPelny = value;
                OnPropertyChanged(jq.NumerPelny);
            }
        }
        public Zrodlo Zrodlo
        {
            get => zrodlo;
            set
            {
                if (zrodlo == value)
                {
                    return;
                }
                zrodlo = value;
                OnPropertyChanged(jq.Zrodlo);
            }
        }
        public int IdZrodla
        {
            get => idZrodla;
            set
            {
                if (idZrodla == value)
                {
                    return;
                }
                idZrodla = value;
                OnPropertyChanged(jq.IdZrodla);
            }
        }
        public string ZrodloNazwaBazy
        {
            get => zrodloNazwaBazy;
            set
            {
                if (string.Equals(zrodloNazwaBazy, value, StringComparison.Ordinal))
                {
                    return;
                }
                zrodloNazwaBazy = value;
                OnPropertyChanged(jq.ZrodloNazwaBazy);
            }
        }
        public string NumerZrodla
        {
            get => numerZrodla;
            set
            {
                if (string.Equals(numerZrodla, value, StringComparison.Ordinal))
                {
                    return;
                }
                numerZrodla = value;
                OnPropertyChanged(jq.NumerZrodla);
            }
        }
        int id;
        DateTime dataUtworzenia;
        string numerDokumentu;
        int numer;
        string numerPelny;
        Zrodlo zrodlo;
        int idZrodla;
        string zrodloNazwaBazy;
        string numerZrodla;
        #endregion Propertiesy
        /// <summary>
        /// The attribute targets the compiler-generated backing field, so subscribed handlers are
        /// left out when the object is binary-serialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call means raising the event with no subscribers does nothing
            // instead of throwing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        public static InformacjaODostawie Konwertuj(DataRow dr)
        {
            // The setters run on a fresh object with no subscribers yet, so no PropertyChanged
            // events fire during conversion.
            InformacjaODostawie zleceniePobierz = new InformacjaODostawie();
            // ID has no DBNull check, so the row must carry a convertible value there or Convert
            // throws.
            zleceniePobierz.Id = Convert.ToInt32(dr["ID"]);
            zleceniePobierz.NumerDokumentu = dr["NUMER_ZRODLOWY"].ToString();
            zleceniePobierz.Numer = dr["NUMER"] == DBNull.Value ? 0 : Convert.ToInt32(dr["NUMER"]);
            // A null date becomes DateTime.MinValue, whose year formats as "0001".
            zleceniePobierz.DataUtworzenia = dr["DATA_UTWORZENIA"] == DBNull.Value ? DateTime.MinValue : Convert.ToDateTime(dr["DATA_UTWORZENIA"]);
            // With Numer 15 and a creation year of 2021 this gives "15/2021"; if both columns are
            // null it gives "0/0001".
            zleceniePobierz.NumerPelny = string.Format("{0}/{1}", zleceniePobierz.Numer ,zleceniePobierz.DataUtworzenia.ToString("yyyy"));
            // A null source becomes 0 before the cast, and the cast does not check that the number
            // is a defined Zrodlo member.
            zleceniePobierz.Zrodlo = (Zrodlo)(dr["ZRODLO"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ZRODLO"]));
            zleceniePobierz.IdZrodla = dr["ID_ZRODLA"] == DBNull.Value ? 0 : Convert.ToInt32(dr["ID_ZRODLA"]);
            zleceniePobierz.ZrodloNazwaBazy = dr["BAZA_ZRODLA"].ToString();
            // Reads the same column as NumerDokumentu, so both properties start with the same
            // text.
            zleceniePobierz.NumerZrodla = dr["NUMER_ZRODLOWY"].ToString();

            return zleceniePobierz;
        }
    }
}
