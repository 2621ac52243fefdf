/*
 * Builds a text from an Allegro transaction as chosen by OpisUstawienia: an optional fixed text,
 * the auction numbers and the buyer login, joined with "; " by Laczenie.ZlaczStringi. When given
 * null, OpisService falls back to default settings, which select no part. The settings class
 * raises PropertyChanged on real changes. Its ToString lists the chosen parts in the same order,
 * with labels in place of transaction data.
 */
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.ALLEGRO.DO_LISTU.HELPERS;
using DorvaTor.Model.ALLEGRO.MODEL;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
    internal class OpisService
    {
        private OpisUstawienia _ustawienia;
        public OpisService(OpisUstawienia ustawienia)
        {
            _ustawienia = ustawienia ?? new OpisUstawienia();
        }

        /// <summary>
        /// The order is fixed: text, then auction numbers, then login. Example: StalyTekst "Abc"
        /// with NickKupujacego on and login "xyz" passes the list "Abc", "xyz" to ZlaczStringi with
        /// "; ".
        /// </summary>
        public string Get(RekordTransakcjiAllegroRest transakcja)
        {
            List<string> opis = new List<string>();
            // Whitespace-only text counts as absent, so it adds no blank part.
            if (!string.IsNullOrWhiteSpace(_ustawienia.StalyTekst))
                opis.Add(_ustawienia.StalyTekst);
            if (_ustawienia.NumeryAukcji)
                opis.Add(DaneZamowienia.GetNumeryAukcji(transakcja));
            if (_ustawienia.NickKupujacego)
                opis.Add(transakcja.Transakcja.LoginKupujacego);
            return Laczenie.ZlaczStringi(opis, "; ");
        }

        /// <summary>
        /// This one-call overload accepts null settings, because the constructor replaces them.
        /// </summary>
        public static string Get(RekordTransakcjiAllegroRest transakcja, OpisUstawienia ustawienia)
        {
            var serwis = new OpisService(ustawienia);
            return serwis.Get(transakcja);
        }
    }

    [System.Serializable]
    public class OpisUstawienia : INotifyPropertyChanged
    {
        private string _stalyTekst;
        private bool _numeryAukcji;
        private bool _nickKupujacego;

        public OpisUstawienia()
        {
        }

        public string StalyTekst
        {
            get => _stalyTekst;
            set
            {
                // Ordinal comparison makes a change of letter case, or null versus empty, a real
                // change that raises PropertyChanged.
                if (string.Equals(_stalyTekst, value, System.StringComparison.Ordinal)) return;
                _stalyTekst = value;
                OnPropertyChanged(EventArgsCache.StalyTekst);
            }
        }
        public bool NumeryAukcji
        {
            get => _numeryAukcji;
            set
            {
                if (_numeryAukcji == value) return;
                _numeryAukcji = value;
                OnPropertyChanged(EventArgsCache.NumeryAukcji);
            }
        }
        public bool NickKupujacego
        {
            get => _nickKupujacego;
            set
            {
                if (_nickKupujacego == value) return;
                _nickKupujacego = value;
                OnPropertyChanged(EventArgsCache.NickKupujacego);
            }
        }

        public override string ToString()
        {
            List<string> opis = new List<string>();
            if (!string.IsNullOrWhiteSpace(StalyTekst))
                opis.Add(StalyTekst);
            if (NumeryAukcji)
                opis.Add("Numery aukcji");
            if (NickKupujacego)
                opis.Add("Nick");
            return Laczenie.ZlaczStringi(opis, "; ");
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The event is left out of serialization so subscribers are not stored with the settings.
        /// </summary>
        [field: System.NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);
        #endregion
    }
}
