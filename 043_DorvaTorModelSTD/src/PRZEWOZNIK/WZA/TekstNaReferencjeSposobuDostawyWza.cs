/*
 * Pairs a free text with a delivery-service reference, with change notification, and adds
 * extension methods for lists of such pairs. GetListaTekstow renders the texts for display.
 * AktualizujReferencje refreshes each pair's reference from a list of current references matched
 * by IdUslugi and returns the pairs that found no match.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.WZA
{
    [Serializable]
    public class TekstNaReferencjeSposobuDostawyWza : INotifyPropertyChanged
    {
        public TekstNaReferencjeSposobuDostawyWza() { }

        public TekstNaReferencjeSposobuDostawyWza(string tekst, ReferencjaUslugiDostawyWza referencja)
        {
            Tekst = tekst;
            Referencja = referencja;
        }

        public string Tekst
        {
            get => _tekst;
            set
            {
                if (string.Equals(_tekst, value)) return;
                _tekst = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Tekst)));
            }
        }

        public ReferencjaUslugiDostawyWza Referencja
        {
            get => _referencja;
            set
            {
                if (Equals(_referencja, value)) return;
                _referencja = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Referencja)));
            }
        }

        /// <summary>
        /// CzyZaPobraniem and GetIdUslugi need Referencja to be set, and with null they throw
        /// NullReferenceException.
        /// </summary>
        public bool CzyZaPobraniem()
        {
            return Referencja.CzyPobranie;
        }

        public string GetIdUslugi()
        {
            return Referencja.IdUslugi;
        }

        public string GetNazwaUslugi()
        {
            // The interpolated market name is never null, so the fallback runs only when
            // Referencja is null. Both ?. calls then yield null, giving "N/A ()".
            return Referencja?.GetNazwaMarket() ?? "N/A (" + Referencja?.IdUslugi + ")";
        }
        private string _tekst;
        private ReferencjaUslugiDostawyWza _referencja;
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }

    public static class TekstNaReferencjeSposobuDostawyWzaExtensions
    {
        public static string GetListaTekstow(this List<TekstNaReferencjeSposobuDostawyWza> lista)
        {
            if (lista == null) return string.Empty;
            if (!lista.Any()) return string.Empty;
            // For texts A and B the result is 'A' and 'B' on separate lines, joined with
            // Environment.NewLine. A null Tekst shows as ''.
            List<string> listaStringow = lista.Select(x => "'" + x.Tekst + "'").ToList();

            return string.Join(Environment.NewLine, listaStringow);
        }

        public static void AktualizujReferencje(this List<TekstNaReferencjeSposobuDostawyWza> lista, List<ReferencjaUslugiDostawyWza> aktualne, out List<TekstNaReferencjeSposobuDostawyWza> brakujace)
        {
            brakujace = new List<TekstNaReferencjeSposobuDostawyWza>();
            foreach (TekstNaReferencjeSposobuDostawyWza obecna in lista)
            {
                // Ids are compared with ordinal string equality, the first match wins, and every
                // pair must have a non-null Referencja. A match has the same id, so Aktualizuj
                // cannot throw for a mismatch. Unmatched pairs keep their old reference and go to
                // brakujace.
                ReferencjaUslugiDostawyWza nowa = aktualne.FirstOrDefault(x => x.IdUslugi == obecna.Referencja.IdUslugi);
                if (nowa == null)
                {
                    brakujace.Add(obecna);
                    continue;
                }
                obecna.Referencja.Aktualizuj(nowa);
            }


        }
    }
}
