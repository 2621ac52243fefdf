/*
 * Keeps a table of custom-field values and reads, from its first row, the values that apply to a
 * document symbol. GetWartosc takes the first matching definition from
 * WyborPolaWlasnego.PierwszeDlaDokumentu, and GetWartosci takes all of them from
 * WszystkieDlaDokumentu. A definition yields a value only when the table's TableName equals the
 * text of its NazwaTabeli and the table has its column. Both methods return empty results, never
 * null, when nothing matches.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Data;
using DorvaTor.Model.SubiektNexo.ENUMS;

namespace DorvaTor.Model.SubiektNexo.POLA
{
    [Serializable()]
    public class PolaWlasneSubiektNexo : INotifyPropertyChanged
    {
        public PolaWlasneSubiektNexo()
        {
        }

        public PolaWlasneSubiektNexo(DataTable pola)
        {
            Pola = pola;
        }

        #region properties             

        private DataTable _pola;
        public DataTable Pola
        {
            get { return _pola; }
            set
            {
                // DataTable does not override Equals, so this is a reference check. Reassigning
                // the same table raises nothing, while a different table with equal content still
                // raises PropertyChanged.
                if (Equals(_pola, value))
                    return;

                _pola = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Pola)));
            }
        }
        #endregion        


        public string GetWartosc(List<PoleWlasneSubiektNexo> definicje, SymbolDokumentu symbol)
        {
            if (Pola == null)
                return string.Empty;

            PoleWlasneSubiektNexo pole = WyborPolaWlasnego.PierwszeDlaDokumentu(definicje, symbol);

            if (pole == null)
                return string.Empty;

            if(Pola.Rows.Count > 0)
            {
                // Only row 0 is read; any further rows are ignored.
                if(Pola.TableName == pole.NazwaTabeli.ToString())
                {
                    if(Pola.Columns.Contains(pole.NazwaKolumny))
                        return Pola.Rows[0][pole.NazwaKolumny].ToString();
                    else
                        return string.Empty;
                }
            }

            return string.Empty;
        }

        public List<string> GetWartosci(List<PoleWlasneSubiektNexo> definicje, SymbolDokumentu symbol)
        {
            if (Pola == null || Pola.Rows.Count == 0)
                return new List<string>();

            var pola = WyborPolaWlasnego.WszystkieDlaDokumentu(definicje, symbol);

            if (pola == null || !pola.Any())
                return new List<string>();

            List<string> wartosci = new List<string>();

            // Definitions that do not match are skipped without a marker. The list keeps
            // definition order but can be shorter than the definitions, and it does not record
            // which definition gave each value.
            foreach (PoleWlasneSubiektNexo pole in pola)
            {
                if (Pola.TableName == pole.NazwaTabeli.ToString())
                {
                    if (Pola.Columns.Contains(pole.NazwaKolumny))
                    {
                        string wartosc = Pola.Rows[0][pole.NazwaKolumny].ToString();
                        wartosci.Add(wartosc);
                    }
                }
            }

            return wartosci;
        }


        #region INotifyPropertyChanged    

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        #endregion        
    }
}
