/*
 * Adds a description to the named value. The constructor sets both Nazwa and Opis to "", so new
 * instances start non-null. ToString joins them: Nazwa "A" and Opis "x" give "A - x", while a
 * whitespace-only Opis gives just "A".
 */
using System;

namespace DorvaTor.ModelSTD.SLOWNIKI
{
    [Serializable]
    public class WartoscSlownikaNazwaOpis : WartoscSlownikaNazwa
    {
        private string opis;

        #region Publiczne

        public WartoscSlownikaNazwaOpis()
        {
            Nazwa = string.Empty;
            Opis = string.Empty;
        }

        public string Opis
        {
            get { return opis; }
            set
            {
                if (string.Equals(opis, value, StringComparison.Ordinal))
                {
                    return;
                }
                opis = value;
                OnPropertyChanged(COMMON.ArgumentyZmianSlownikow.Opis);
            }
        }

        #endregion

        #region Nadpisanie

        public override string ToString()
        {
            var wartosc = Nazwa??"";
            if (!string.IsNullOrWhiteSpace(Opis))
            {
                wartosc = wartosc + " - " + Opis;
            }

            return wartosc;
        }

        #endregion
    }
}
