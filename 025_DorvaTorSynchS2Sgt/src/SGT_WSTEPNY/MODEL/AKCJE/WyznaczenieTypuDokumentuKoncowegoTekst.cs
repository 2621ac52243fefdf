/*
 * Picks a text for a transaction from a configured mapping table and writes that text into the
 * transaction's document subtitle through an injected writer. The table is keyed by whether the
 * document address has a non-blank NIP and by the transaction's final document type. The settings
 * class holds the mapping list and two flags; the writer receives CzyDodacDoIstniejacego together
 * with the text. A missing address or a missing mapping returns a failed state before anything is
 * written, and an exception from the writer is logged and also returned as a failed state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    [Serializable]
    public class WyznaczenieTypuDokumentuKoncowegoTekstUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        public WyznaczenieTypuDokumentuKoncowegoTekstUstawienia()
        {
            // Starting with an empty, non-null list means the lookup in Wykonaj finds no match
            // rather than failing on a null source.
            Mapowania = new List<MapowanieDokumentuKoncowegoTekst>();
            CzyDodacDoIstniejacego = true;
            ZapiszWPodtytule = true;
        }

        private string _guid;
        public string Guid
        {
            get => _guid;
            set
            {
                if (string.Equals(_guid, value, StringComparison.Ordinal))
                    return;
                _guid = value;
                OnPropertyChanged(PropertyChangedArgs.Guid);
            }
        }

        private List<MapowanieDokumentuKoncowegoTekst> _mapowania;
        public List<MapowanieDokumentuKoncowegoTekst> Mapowania
        {
            get => _mapowania;
            set
            {
                // Equals on two lists compares references. Assigning a different list with the
                // same items still raises the event, while adding or removing items in the current
                // list raises none.
                if (Equals(_mapowania, value)) 
                    return;
                _mapowania = value;
                OnPropertyChanged(PropertyChangedArgs.Mapowania);
            }
        }

        private bool _czyDodacDoIstniejacego;
        public bool CzyDodacDoIstniejacego
        {
            get => _czyDodacDoIstniejacego;
            set
            {
                if (_czyDodacDoIstniejacego == value) 
                    return;
                _czyDodacDoIstniejacego = value;
                OnPropertyChanged(PropertyChangedArgs.CzyDodacDoIstniejacego);
            }
        }

        private bool _zapiszWPodtytule;
        public bool ZapiszWPodtytule
        {
            get => _zapiszWPodtytule;
            set
            {
                if (_zapiszWPodtytule == value) 
                    return;
                _zapiszWPodtytule = value;
                OnPropertyChanged(PropertyChangedArgs.ZapiszWPodtytule);
            }
        }

        [field: NonSerialized] // because of binary serialization
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var handler = PropertyChanged;
            if (handler != null) handler(this, eventArgs);
        }
    }

    public class WyznaczenieTypuDokumentuKoncowegoTekst : IAkcjaSynchronizacji
    {
        private readonly WyznaczenieTypuDokumentuKoncowegoTekstUstawienia _ustawienia;
        private readonly ISubiektGtZapisDoPodtytulu _zapisDoPodtytulu;

        public WyznaczenieTypuDokumentuKoncowegoTekst(WyznaczenieTypuDokumentuKoncowegoTekstUstawienia ustawienia, ISubiektGtZapisDoPodtytulu zapisDoPodtytulu)
        {
            _ustawienia = ustawienia;
            _zapisDoPodtytulu = zapisDoPodtytulu;
        }

        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            // The address is checked first because its NIP is read on the next line.
            if (transakcja.TransakcjaAdresDokumentu == null)
            {
                return new StanOperacji(false, "Brak adresu dokumentu");
            }
            // A NIP that is null, empty or whitespace only counts as absent. For example, "  "
            // gives czyJestNip false, so only entries with CzyJestNIP false can match.
            var czyJestNip = !string.IsNullOrWhiteSpace(transakcja.TransakcjaAdresDokumentu.NIP);
            // The first matching entry wins, so a later entry with the same NIP flag and TypSello
            // is never used. If Mapowania is null, this lookup throws before the try block, and
            // the exception reaches the caller.
            var mapa = _ustawienia.Mapowania.FirstOrDefault(x => x.CzyJestNIP == czyJestNip && x.TypSello == transakcja.TypDokumentuKoncowego);
            if (mapa == null)
                return new StanOperacji(false, $"Brak mapowania dla typu: {transakcja.TypDokumentuKoncowego}, czy jest NIP: {czyJestNip}");
            try
            {
                // The CzyDodacDoIstniejacego flag is passed through unchanged, and the writer
                // decides how it is applied to the subtitle already on the document.
                _zapisDoPodtytulu.ZapiszWPodtytule(transakcja.IdDokumentukWstepnego, _ustawienia.CzyDodacDoIstniejacego, mapa.Tekst);
                return new StanOperacji(true, $"Zapisano pozycje {mapa.Tekst}");
            }
            catch (Exception e)
            {
                // The log entry and the failed state both name the text that was not written, and
                // the log also carries the document id and number.
                Loger.Instance.ZalogujBlad($"Błąd zapisu pozycji {mapa.Tekst}dla dokumentu {transakcja.IdDokumentukWstepnego} - {transakcja.NumerDokumentuWstepnego}", e);
                return new StanOperacji(false, $"Błąd zapisu pozycji {mapa.Tekst}: {e.Message}");
            }
        }
    }
}
