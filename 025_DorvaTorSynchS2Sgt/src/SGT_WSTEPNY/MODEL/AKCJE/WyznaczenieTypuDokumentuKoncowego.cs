/*
 * Chooses a final document type for a Sello transaction and stores the choice in a custom field of
 * a Subiekt GT ZK document. The choice depends on two things: whether the transaction's document
 * address has a NIP, and the transaction's final document type in Sello. The pair is looked up in
 * the configured Mapowania list, and the matched dictionary entry's ID is written through the
 * injected field-update interface. The settings class holds the target field and the mappings, and
 * raises PropertyChanged when a value changes.
 */
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class WyznaczenieTypuDokumentuKoncowego : IAkcjaSynchronizacji
    {
        readonly private WyznaczenieTypuDokumentuKoncowegoUstawienia _ustawienia;
        readonly private ISubiektGtAktualizacjaWartosciPolaWlasnego _zmianaPola;
        public WyznaczenieTypuDokumentuKoncowego(WyznaczenieTypuDokumentuKoncowegoUstawienia ustawienia, ISubiektGtAktualizacjaWartosciPolaWlasnego zmianaPola)
        {
            _ustawienia = ustawienia;
            _zmianaPola = zmianaPola;
        }
        public StanOperacji Wykonaj(DorvaTor.SELLO.MODEL.TransakcjaSello transakcja)
        {
            // Without an address the NIP cannot be checked, so the action fails before any lookup.
            if(transakcja.TransakcjaAdresDokumentu == null)
            {
                return new StanOperacji(false, "Brak adresu dokumentu");
            }
            // An empty or whitespace-only NIP counts as having no NIP.
            bool czyJestNip = !string.IsNullOrWhiteSpace(transakcja.TransakcjaAdresDokumentu.NIP);
            // When several mappings match the same pair, the first one in the list is used. For
            // example, a type with no NIP uses the first mapping that has CzyJestNIP false and the
            // same TypSello.
            var znaleziony = _ustawienia.Mapowania.FirstOrDefault(x => x.CzyJestNIP == czyJestNip && x.TypSello == transakcja.TypDokumentuKoncowego);
            if(znaleziony == null)
            {
                return new StanOperacji(false, $"Brak mapowania dla typu: {transakcja.TypDokumentuKoncowego}, czy jest NIP: {czyJestNip}");
            }
            try
            {
                // The dictionary entry's ID is written as its string form into the chosen column,
                // always for a ZK document.
                _zmianaPola.AktualizujPoleWlasne(_ustawienia.PoleDoZapisu.NazwaKolumny, _ustawienia.PoleDoZapisu.Typ, TypDokumentuSubiektGT.ZK, transakcja.IdDokumentukWstepnego, znaleziony.PozycjaSlownika.ID.ToString());
                return new StanOperacji(true, $"Zapisano pozycje {znaleziony.PozycjaSlownika.ID} - {znaleziony.PozycjaSlownika.Wartosc}");
            }
            catch(Exception err)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad($"Błąd zapisu pozycji {znaleziony.PozycjaSlownika.ID} - {znaleziony.PozycjaSlownika.Wartosc} dla dokumentu {transakcja.IdDokumentukWstepnego} - {transakcja.NumerDokumentuWstepnego}", err);
                return new StanOperacji(false, $"Błąd zapisu pozycji {znaleziony.PozycjaSlownika.ID} - {znaleziony.PozycjaSlownika.Wartosc}: {err.Message}");
            }

        }
    }

    /// <summary>
    /// Settings for the action. Each setter stores the value and raises PropertyChanged only when
    /// the new value differs from the old one.
    /// </summary>
    [Serializable]
    public class WyznaczenieTypuDokumentuKoncowegoUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        /// <summary>
        /// Starts with an empty mapping list, so a new instance looks up against no entries instead
        /// of null.
        /// </summary>
        public WyznaczenieTypuDokumentuKoncowegoUstawienia()
        {
            Mapowania = new List<MapowanieDokumentuKoncowego>();
        }
        private string guid;
        public string Guid
        {
            get { return this.guid; }
            set
            {
                // Uses an ordinal comparison, so a change in letter case alone counts as a new
                // value.
                if (!string.Equals(this.guid, value, StringComparison.Ordinal))
                {
                    this.guid = value;
                    this.OnPropertyChanged(PropertyChangedArgs.Guid);
                }
            }
        }
        private PoleWlasneSubiektGT poleDoZapisu;

        public PoleWlasneSubiektGT PoleDoZapisu
        {
            get { return this.poleDoZapisu; }
            set
            {
                if (!object.Equals(this.poleDoZapisu, value))
                {
                    this.poleDoZapisu = value;
                    this.OnPropertyChanged(PropertyChangedArgs.PoleDoZapisu);
                }
            }
        }


        private List<MapowanieDokumentuKoncowego> mapowania;

        public List<MapowanieDokumentuKoncowego> Mapowania
        {
            get { return this.mapowania; }
            set
            {
                // For a List, object.Equals compares references. Assigning a different list
                // instance with the same contents still raises the event, while changing items
                // inside the current list does not.
                if (!object.Equals(this.mapowania, value))
                {
                    this.mapowania = value;
                    this.OnPropertyChanged(PropertyChangedArgs.Mapowania);
                }
            }
        }

        /// <summary>
        /// The event's backing field is excluded from serialization, so subscribers are not
        /// serialized with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
