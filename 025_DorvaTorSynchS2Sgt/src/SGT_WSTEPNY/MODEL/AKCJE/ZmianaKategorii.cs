/*
 * Sets a configured Subiekt GT category on the document identified by a Sello transaction's
 * IdDokumentukWstepnego. The action fails without contacting Subiekt GT when no category is
 * chosen. Exceptions from the update are logged and turned into a failed StanOperacji. The
 * serializable settings class holds the category and notifies listeners when it changes.
 */
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    public class ZmianaKategorii : IAkcjaSynchronizacji
    {
        readonly private ZmianaKategoriiUstawienia _ustawienia;
        readonly private ISubiektGtAktualizacjaKategorii _zmianaKategorii;
        public ZmianaKategorii(ZmianaKategoriiUstawienia ustawienia, ISubiektGtAktualizacjaKategorii zmianaKategorii)
        {
            _ustawienia = ustawienia;
            _zmianaKategorii = zmianaKategorii;
        }

        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            // A missing category is reported as a failure instead of being passed on as an empty
            // value.
            if(_ustawienia.Kategoria == null)
            {
                return new StanOperacji(false, $"Brak wybranej kategorii do zapisania");
            }
            try
            {
                // Only the category Id is sent, and the Nazwa appears only in the messages.
                _zmianaKategorii.AktualizujKategorie(transakcja.IdDokumentukWstepnego, _ustawienia.Kategoria.Id);
                return new StanOperacji(true, $"Zmieniono na kategorię: {_ustawienia.Kategoria.Id} - {_ustawienia.Kategoria.Nazwa}");
            }
            catch (Exception err)
            {
                ModelSTD.LOGER.Loger.Instance.ZalogujBlad($"Błąd zapisu kategorii {_ustawienia.Kategoria.Id} - {_ustawienia.Kategoria.Nazwa} do dokumentu: {transakcja.IdDokumentukWstepnego} {transakcja.NumerDokumentuWstepnego}", err);
                return new StanOperacji(false, $"Błąd: {err.Message}");
            }
        }
    }

    /// <summary>
    /// Settings for the category change. Setters raise PropertyChanged only when the stored value
    /// actually changes.
    /// </summary>
    [Serializable]
    public class ZmianaKategoriiUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {

        private string guid;
        public string Guid
        {
            get { return this.guid; }
            set
            {
                // The comparison is ordinal, so values that differ only in case still count as a
                // change.
                if (!string.Equals(this.guid, value, StringComparison.Ordinal))
                {
                    this.guid = value;
                    this.OnPropertyChanged(PropertyChangedArgs.Guid);
                }
            }
        }
        private KategoriaSubiektGt kategoria;
        public KategoriaSubiektGt Kategoria
        {
            get { return this.kategoria; }
            set
            {
                // object.Equals uses the category type's own equality if it defines one, and
                // otherwise compares references.
                if (!object.Equals(this.kategoria, value))
                {
                    this.kategoria = value;
                    this.OnPropertyChanged(PropertyChangedArgs.Kategoria);
                }
            }
        }

        /// <summary>
        /// Subscribers to the event are kept out of serialization, because the backing field is
        /// marked NonSerialized.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }
}
