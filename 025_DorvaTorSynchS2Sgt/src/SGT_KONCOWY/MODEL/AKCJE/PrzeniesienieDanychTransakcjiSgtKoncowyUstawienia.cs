/*
 * Configures and performs the copying of transaction data onto a finished document. The settings
 * class holds a content template, two destination switches and a list of per-document-type
 * custom-field mappings. The factory turns an action definition plus those settings into a
 * runnable action. Wykonaj renders the template against a transaction and writes the text either
 * into the document's notes or into one custom field. Failures of either write call are logged and
 * returned as a failed StanOperacji rather than thrown.
 */
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.ModelSTD.WYJATKI;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;



namespace DorvaTor.Synch.S2Sgt.SGT_KONCOWY.MODEL.AKCJE
{
    [Serializable]
    public class PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia : INotifyPropertyChanged, IUstawienieSynchronizacji
    {
        public PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia()
        {
            // The list starts empty rather than null. The setter still accepts null, which is why
            // Wykonaj checks for both null and empty.
            PolaDoZapisu = new List<PoleWlasneSubiektGT>();
        }

        private string _guid = null;
        public string Guid
        {
            get { return _guid; }
            set
            {
                if (String.Equals(_guid, value, StringComparison.Ordinal))
                    return;



                _guid = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(Guid)));
            }
        }

       
        
        /// <summary>
        /// This template is passed to ZastepnikiDanychTransakcji.ZmienTresc together with a
        /// transaction to produce the text that gets written.
        /// </summary>
        private string _definicjaTresci = null;
        public string DefinicjaTresci
        {
            get { return _definicjaTresci; }
            set
            {
                if (String.Equals(_definicjaTresci, value, StringComparison.Ordinal))
                    return;



                _definicjaTresci = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(DefinicjaTresci)));
            }
        }

        /// <summary>
        /// When both switches are set, this one wins and the custom-field path is never used.
        /// </summary>
        private bool _zapiszWUwagach;
        public bool ZapiszWUwagach
        {
            get { return _zapiszWUwagach; }
            set
            {
                if (_zapiszWUwagach == value)
                    return;


                _zapiszWUwagach = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszWUwagach)));
            }
        }

        private bool _zapiszWPoluTekstowym;
        public bool ZapiszWPoluTekstowym
        {
            get { return _zapiszWPoluTekstowym; }
            set
            {
                if (_zapiszWPoluTekstowym == value)
                    return;

                _zapiszWPoluTekstowym = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(ZapiszWPoluTekstowym)));
            }
        }

        private List<PoleWlasneSubiektGT> _polaDoZapisu;
        public List<PoleWlasneSubiektGT> PolaDoZapisu
        {
            get { return _polaDoZapisu; }
            set
            {
                // List does not override Equals, so this compares references. Assigning a
                // different list with identical items still raises the event, while adding or
                // removing items in place raises nothing.
                if (Equals(_polaDoZapisu, value))
                    return;



                _polaDoZapisu = value;
                RaisePropertyChanged(new PropertyChangedEventArgs(nameof(PolaDoZapisu)));
            }
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }

    /// <summary>
    /// Maps an action definition to its runnable implementation using the definition's Typ.
    /// </summary>
    public class IAkcjaSynchronizacjiSgtKoncowyFactory
    {
        public static IAkcjaSynchronizacjiSgtKoncowy Get(DefinicjaAkcjiSynchronizacji akcja, IUstawienieSynchronizacji ustawienia, ISubiektGtZapisWUwagach zapisDoUwag, 
            ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola, ISubiektGtAktualizacjaKategorii zmianaKategorii, ISferaAktualizacjaFormyPlatnosci zapisPlatnosci)
        {

            // Only SkopiowanieDanychTransakcji has an implementation here. For that type the
            // settings must be a PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia, or the cast
            // throws InvalidCastException.
            if(akcja.Typ == ENUMS.TypAkcjiSynchronizacji.SkopiowanieDanychTransakcji)
                return new PrzeniesienieDanychTransakcjiSgtKoncowy((PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia)ustawienia, zapisDoUwag, zapisDoPola);

            // Any other action type ends in NotImplementedException with the type in its message,
            // so callers meet it as an exception, not as a failed state.
            throw new NotImplementedException($"Nie ma akcji dla typu: {akcja.Typ}");
        }
    }

    /// <summary>
    /// Holds its settings and the two writers fixed at construction, and applies them to each
    /// transaction and document passed to Wykonaj.
    /// </summary>
    public class PrzeniesienieDanychTransakcjiSgtKoncowy : INTERFEJSY.IAkcjaSynchronizacjiSgtKoncowy
    {

        private readonly PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia _ustawienia;
        private readonly ISubiektGtZapisWUwagach _zapisDoUwag;
        private readonly ISubiektGtAktualizacjaWartosciPolaWlasnego _zapisDoPola;
        public PrzeniesienieDanychTransakcjiSgtKoncowy(PrzeniesienieDanychTransakcjiSgtKoncowyUstawienia ustawienia, ISubiektGtZapisWUwagach zapisDoUwag, 
            ISubiektGtAktualizacjaWartosciPolaWlasnego zapisDoPola)
        {
            _ustawienia = ustawienia;
            _zapisDoUwag = zapisDoUwag;
            _zapisDoPola = zapisDoPola;
        }


        /// <summary>
        /// The text is rendered once, before a destination is chosen, so both paths write the same
        /// string. The notes path is checked first, so ZapiszWPoluTekstowym matters only when
        /// ZapiszWUwagach is false.
        /// </summary>
        public StanOperacji Wykonaj(SELLO.MODEL.TransakcjaSello transakcja, DokumentNaPodstawieSello dokument)
        {
            var tresc = ZastepnikiDanychTransakcji.ZmienTresc(_ustawienia.DefinicjaTresci, transakcja);
            StanOperacji stan;

            if (_ustawienia.ZapiszWUwagach)
            {
                try
                {
                    // If this write throws, the text and the document are logged and a failed
                    // state carrying the exception message is returned. One bad document does not
                    // abort the caller's loop.
                    _zapisDoUwag.ZapiszWartoscWUwagac(tresc, dokument.Id);

                    stan = new StanOperacji(true, "Zapisano w uwagach");
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad($"Błąd zapisu treści '{tresc}' do uwag dokumentu {dokument.Id} - {dokument.Numer}", ex);

                    stan = new StanOperacji(false, "Błąd zapisu treści: " + ex.Message);
                }
               
            }
            else if (_ustawienia.ZapiszWPoluTekstowym)
            {
                // This runs before the lookup so that a missing mapping list is reported apart
                // from a list that merely lacks this document type.
                if (_ustawienia.PolaDoZapisu == null || !_ustawienia.PolaDoZapisu.Any())
                    return new StanOperacji(false, "Brak zdefiniowanych pól do zapisu");

                // Only the first mapping for the document's type is used. For example, with two
                // entries for the same type, the second one never receives text.
                var pole = _ustawienia.PolaDoZapisu.FirstOrDefault(x => x.TypDokumentu == dokument.Typ);

                if (pole == null)
                    return new StanOperacji(false, $"Brak pola do zapisu dokumentu typu: {dokument.Typ}");

                try
                {
                    // The column name and field type come from the mapping, while the document
                    // type and id identify the record to update.
                    _zapisDoPola.AktualizujPoleWlasne(pole.NazwaKolumny, pole.Typ, dokument.Typ, dokument.Id, tresc);

                    // The success message repeats the written text, so the result can be checked
                    // from the state alone.
                    stan = new StanOperacji(true, "Zapisano treść w polu " + pole.Nazwa + " w dokumencie " + dokument.Numer + " | " + tresc);
                }
                catch (Exception ex)
                {
                    Loger.Instance.ZalogujBlad("Błąd przy zapisie treści '" + tresc + "' do pola " + pole.Nazwa + " dokumentu: " + dokument.Numer, ex);

                    stan = new StanOperacji(false, "Błąd zapisu do pola: " + ex.Message);
                }

            }
            else
                return new StanOperacji(false, "Brak wybranego sposobu zapisu");

            return stan;
        }


    }

}
