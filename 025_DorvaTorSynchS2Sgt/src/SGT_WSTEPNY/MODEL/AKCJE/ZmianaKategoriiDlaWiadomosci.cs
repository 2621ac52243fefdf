/*
 * Sets one of two configured categories on a transaction's document, depending on whether any of
 * the transaction's notes contains a fixed marker phrase. The settings class holds both categories
 * and a Guid and raises PropertyChanged when a setter receives a value that Equals considers
 * different. The action reads the categories from the shared settings object on each call. Both
 * categories must be set before Wykonaj runs; otherwise it returns a failed state without touching
 * the document.
 */
using System;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.LOGER;
using DorvaTor.SELLO.MODEL;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.INTERFEJSY;
using DorvaTor.Synch.S2Sgt.MODEL;

namespace DorvaTor.Synch.S2Sgt.SGT_WSTEPNY.MODEL.AKCJE
{
    [Serializable]
    public class ZmianaKategoriiDlaWiadomosciUstawienia : IUstawienieSynchronizacji, INotifyPropertyChanged
    {
        public ZmianaKategoriiDlaWiadomosciUstawienia()
        {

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

        private KategoriaSubiektGt _kategoriaBezWiadomosci;

        public KategoriaSubiektGt KategoriaBezWiadomosci
        {
            get => _kategoriaBezWiadomosci;
            set
            {
                // Equals delegates to the equality of KategoriaSubiektGt, so what counts as a
                // change depends on how that type compares instances.
                if (Equals(_kategoriaBezWiadomosci, value)) 
                    return;
                _kategoriaBezWiadomosci = value;
                OnPropertyChanged(PropertyChangedArgs.KategoriaBezWiadomosci);
            }
        }
        private KategoriaSubiektGt _kategoriaZWiadomoscia;

        public KategoriaSubiektGt KategoriaZWiadomoscia
        {
            get => _kategoriaZWiadomoscia;
            set
            {
                if (Equals(_kategoriaZWiadomoscia, value)) 
                    return;
                _kategoriaZWiadomoscia = value;
                OnPropertyChanged(PropertyChangedArgs.KategoriaZWiadomoscia);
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

    public class ZmianaKategoriiDlaWiadomosci : IAkcjaSynchronizacji
    {
        private readonly ZmianaKategoriiDlaWiadomosciUstawienia _ustawienia;
        private readonly ISubiektGtAktualizacjaKategorii _zmianaKategorii;

        public ZmianaKategoriiDlaWiadomosci(ZmianaKategoriiDlaWiadomosciUstawienia ustawienia, ISubiektGtAktualizacjaKategorii zmianaKategorii)
        {
            _ustawienia = ustawienia;
            _zmianaKategorii = zmianaKategorii;
        }

        public StanOperacji Wykonaj(TransakcjaSello transakcja)
        {
            // Both categories are checked up front even though only one will be used, so a setting
            // with just one of them filled in fails for every transaction.
            if (_ustawienia.KategoriaBezWiadomosci == null)
                return new StanOperacji(false, "Brak kategorii wybieranej gdy nie ma wiadomości");
            if (_ustawienia.KategoriaZWiadomoscia == null)
                return new StanOperacji(false, "Brak wybranej kategorii ustawianej dla braku wiadomości");
            try
            {
                // string.Contains is an ordinal, case-sensitive search, so the phrase must appear
                // anywhere in a note with exactly this letter case and these diacritics.
                var linieWiadomosci = "wiadomość od klienta:";
                // A null Notatki collection, or a note with a null Zawartosc, throws here and ends
                // in the catch below as a failed state.
                var notatki = transakcja.Notatki.Where(x => x.Zawartosc.Contains(linieWiadomosci)).ToList();
                // ToList never returns null, so the real test is whether at least one note
                // matched.
                if (notatki != null && notatki.Any())
                {
                    _zmianaKategorii.AktualizujKategorie(transakcja.IdDokumentukWstepnego, _ustawienia.KategoriaZWiadomoscia.Id);
                    return new StanOperacji(true, $"Zmieniono na kategorię: {_ustawienia.KategoriaZWiadomoscia.Id} - {_ustawienia.KategoriaZWiadomoscia.Nazwa}");
                }

                // This branch is reached when no note contains the phrase, including when the
                // transaction has no notes at all.
                _zmianaKategorii.AktualizujKategorie(transakcja.IdDokumentukWstepnego, _ustawienia.KategoriaBezWiadomosci.Id);
                return new StanOperacji(true, $"Zmieniono na kategorię: {_ustawienia.KategoriaBezWiadomosci.Id} - {_ustawienia.KategoriaBezWiadomosci.Nazwa}");
            }
            catch (Exception e)
            {
                // An exception from the category update is logged with the document id and
                // returned as a failed state carrying the exception message.
                Loger.Instance.ZalogujBlad($"Błąd zapisu kategorii dla wiadomości do dokumentu: {transakcja.IdDokumentukWstepnego}", e);
                return new StanOperacji(false, $"Błąd: {e.Message}");
            }
        }
    }
}
