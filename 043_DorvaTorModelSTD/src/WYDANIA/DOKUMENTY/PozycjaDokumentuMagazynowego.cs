/*
 * Holds one line of a document as an object that raises PropertyChanged on every real change. The
 * line carries the source identifiers, item name and symbol, quantities in two units, unit weight,
 * location and zone. Setters follow the same compare-then-notify pattern as DaneDokumentu and draw
 * their argument objects from the same ArgumentyZmianDokumentow. GetDaneTowaru copies the item
 * fields into a new DaneTowaru, and GetLokalizacje splits the semicolon-separated Lokalizacja text
 * into a list. The class declares no constructor, so every string starts as null and every number
 * as zero.
 */
using DorvaTor.ModelSTD.WYDANIA.TOWARY;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.WYDANIA.DOKUMENTY
{
    public class PozycjaDokumentuMagazynowego : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields, written only through the setters so that each change is announced.
        /// </summary>
        private long id;
        private long idDokumentu;
        private string idDokumentuZrodla;
        private string idPozycjiZrodla;
        private string idTowaruZrodla;
        private string nazwaTowaru;
        private string symbolTowaru;
        private string opis;
        private decimal ilosc;
        private string jednostkaMiary;
        private decimal iloscPodstawowa;
        private string jednostkaMiaryPodstawowa;
        private decimal wagaJednostkowa;
        private string lokalizacja;
        private string strefa;

        /// <summary>
        /// Uses the same ArgumentyZmianDokumentow.Id member as DaneDokumentu, so a handler
        /// listening to both types has to tell them apart by sender.
        /// </summary>
        public long Id
        {
            get { return id; }
            set
            {
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Id);
            }
        }

        /// <summary>
        /// Only a stored number; nothing here checks that it matches the Id of any DaneDokumentu.
        /// </summary>
        public long IdDokumentu
        {
            get { return idDokumentu; }
            set
            {
                if (idDokumentu == value)
                    return;

                idDokumentu = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdDokumentu);
            }
        }

        public string IdDokumentuZrodla
        {
            get { return this.idDokumentuZrodla; }
            set
            {
                // The comparison is ordinal and case-sensitive, and null and "" count as different
                // values, so changing one to the other raises the event.
                if (string.Equals(idDokumentuZrodla, value, System.StringComparison.Ordinal))
                    return;

                this.idDokumentuZrodla = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdDokumentuZrodla);
            }
        }

        public string IdPozycjiZrodla
        {
            get { return this.idPozycjiZrodla; }
            set
            {
                if (string.Equals(idPozycjiZrodla, value, System.StringComparison.Ordinal))
                    return;

                this.idPozycjiZrodla = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdPozycjiZrodla);
            }
        }

        public string IdTowaruZrodla
        {
            get { return this.idTowaruZrodla; }
            set
            {
                if (string.Equals(idTowaruZrodla, value, System.StringComparison.Ordinal))
                    return;

                this.idTowaruZrodla = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IdTowaruZrodla);
            }
        }

        public string NazwaTowaru
        {
            get { return this.nazwaTowaru; }
            set
            {
                if (string.Equals(nazwaTowaru, value, System.StringComparison.Ordinal))
                    return;

                this.nazwaTowaru = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.NazwaTowaru);
            }
        }

        public string SymbolTowaru
        {
            get { return this.symbolTowaru; }
            set
            {
                if (string.Equals(symbolTowaru, value, System.StringComparison.Ordinal))
                    return;

                this.symbolTowaru = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.SymbolTowaru);
            }
        }

        public string Opis
        {
            get { return this.opis; }
            set
            {
                if (string.Equals(opis, value, System.StringComparison.Ordinal))
                    return;

                this.opis = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Opis);
            }
        }

        /// <summary>
        /// Ilosc and IloscPodstawowa are set separately, and no conversion between JednostkaMiary
        /// and JednostkaMiaryPodstawowa happens here. The code that fills the line has to keep the
        /// two consistent.
        /// </summary>
        public decimal Ilosc
        {
            get { return this.ilosc; }
            set
            {
                // Decimal equality ignores scale, so 5m and 5.000m are equal. The second
                // assignment is skipped and leaves the first value, with its scale, in place.
                if (decimal.Equals(ilosc, value))
                    return;

                this.ilosc = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Ilosc);
            }
        }

        public string JednostkaMiary
        {
            get { return this.jednostkaMiary; }
            set
            {
                if (string.Equals(jednostkaMiary, value, System.StringComparison.Ordinal))
                    return;

                this.jednostkaMiary = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.JednostkaMiary);
            }
        }

        public decimal IloscPodstawowa
        {
            get { return this.iloscPodstawowa; }
            set
            {
                if (decimal.Equals(iloscPodstawowa, value))
                    return;

                this.iloscPodstawowa = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.IloscPodstawowa);
            }
        }

        public string JednostkaMiaryPodstawowa
        {
            get { return this.jednostkaMiaryPodstawowa; }
            set
            {
                if (string.Equals(jednostkaMiaryPodstawowa, value, System.StringComparison.Ordinal))
                    return;

                this.jednostkaMiaryPodstawowa = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.JednostkaMiaryPodstawowa);
            }
        }

        /// <summary>
        /// Stored per unit only; this class never multiplies it into a total weight.
        /// </summary>
        public decimal WagaJednostkowa
        {
            get { return this.wagaJednostkowa; }
            set
            {
                if (decimal.Equals(wagaJednostkowa, value))
                    return;

                this.wagaJednostkowa = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.WagaJednostkowa);
            }
        }

        /// <summary>
        /// Holds either one location or several joined by semicolons, and GetLokalizacje reads it
        /// back in that form.
        /// </summary>
        public string Lokalizacja
        {
            get { return this.lokalizacja; }
            set
            {
                if (string.Equals(lokalizacja, value, System.StringComparison.Ordinal))
                    return;

                this.lokalizacja = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Lokalizacja);
            }
        }

        public string Strefa
        {
            get { return this.strefa; }
            set
            {
                if (string.Equals(strefa, value, System.StringComparison.Ordinal))
                    return;

                this.strefa = value;
                OnPropertyChanged(ArgumentyZmianDokumentow.Strefa);
            }
        }

        /// <summary>
        /// Builds a new DaneTowaru from the current values on each call, using the base unit
        /// JednostkaMiaryPodstawowa rather than JednostkaMiary. Later changes to this line do not
        /// reach an object that was already returned.
        /// </summary>
        public DaneTowaru GetDaneTowaru()
        {
            return new DaneTowaru
            {
                Id = IdTowaruZrodla,
                Nazwa = NazwaTowaru,
                Symbol = SymbolTowaru,
                Jm = JednostkaMiaryPodstawowa
            };
        }

        /// <summary>
        /// Splits Lokalizacja on semicolons into a new list the caller may change. null or "" gives
        /// an empty list, "A1" gives ["A1"] and "A1;B2" gives ["A1", "B2"]. Empty entries are kept,
        /// so "A1;;B2" gives ["A1", "", "B2"] and "A1;" gives ["A1", ""]. Spaces are not trimmed,
        /// so "A1; B2" yields " B2".
        /// </summary>
        public List<string> GetLokalizacje()
        {
            // The empty check comes first, so Contains and Split never run on null.
            if (string.IsNullOrEmpty(Lokalizacja))
                return new List<string>();

            // Without a separator, the whole text becomes the single entry, which is the same
            // result Split would give.
            if (!Lokalizacja.Contains(';'))
                return new List<string>() { Lokalizacja };

            return Lokalizacja.Split(';').ToList();
        }

        /// <summary>
        /// NonSerialized on the event's delegate field keeps subscribers out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The delegate is read once, so a line with no subscribers, which is its state right
            // after construction, raises nothing.
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
