/*
 * Holds the options used when a FirmowaPolecona shipment is filled from a document: how mass is
 * chosen, whether the local and poste restante marks are set, and a fixed content description with
 * an optional document number. Every property stores its value and raises PropertyChanged only
 * when the value actually changes. Odczytaj loads from a fixed file name in the settings location
 * and falls back to a new instance. Zapisz writes back under that same name. The class has no
 * constructor, so a fresh instance has every flag false, the mass zero and the description null.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System;
using System.ComponentModel;

namespace DorvaTor.WFMAG.DO_POCZTY
{
    /// <summary>
    /// klaska przetrzymujaca ustawienia
    /// </summary>
    [Serializable]
    public class UstawieniaDokumentDoFirmowaPolecona : INotifyPropertyChanged
    {
        #region Pola

        /// <summary>
        /// This is static rather than const, so all instances share one field. Both Odczytaj and
        /// Zapisz read it, which keeps loading and saving on the same file.
        /// </summary>
        private static string NAZWA_PLIKU = "wfmag_poczta_firmowa_polecona_ustawienia.xml";

        /// <summary>
        /// The mass options are the document's mass, the fixed DomyslnaWaga, or none. These
        /// booleans are independent, and nothing here clears one when another is set. A new
        /// instance has all three false, so none is selected.
        /// </summary>
        private bool _wstawiajMaseZDokumentu;
        private bool _wstawiajMaseDomyslna;
        private int _domyslnaWaga;
        private bool _nieWstawiajMasy;

        /// <summary>
        /// These two marks are separate switches that both start false. Setting one does not affect
        /// the other.
        /// </summary>
        private bool _zaznaczajMiejscowa;
        private bool _zaznaczajPosteRestante;

        /// <summary>
        /// The description stays null until assigned. Changing it from null to an empty string
        /// raises PropertyChanged, because the two are not equal.
        /// </summary>
        private string _stalyOpisZawartosci;
        private bool _wstawiajNumerDokumentuDoOpisu;

        #endregion Pola
        #region public

        #region Masa

        /// <summary>
        /// wstawia mase z dokumenty
        /// </summary>
        public bool WstawiajMaseZDokumentu
        {
            get { return _wstawiajMaseZDokumentu; }
            set
            {
                // As in every setter here, assigning the current value again stores nothing new
                // and raises no event.
                if (_wstawiajMaseZDokumentu != value)
                {
                    _wstawiajMaseZDokumentu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseZDokumentu)));
                }
            }
        }
        /// <summary>
        /// wstawia ustalon mase
        /// </summary>
        public bool WstawiajMaseDomyslna
        {
            get { return _wstawiajMaseDomyslna; }
            set
            {
                if (_wstawiajMaseDomyslna != value)
                {
                    _wstawiajMaseDomyslna = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajMaseDomyslna)));
                }
            }
        }
        /// <summary>
        /// domyslna ustalona masa w gramach
        /// </summary>
        public int DomyslnaWaga
        {
            get { return _domyslnaWaga; }
            set
            {
                // This is an int compared with !=. On a new instance it is zero, so assigning zero
                // raises no event.
                if (_domyslnaWaga != value)
                {
                    _domyslnaWaga = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(DomyslnaWaga)));
                }
            }
        }
        /// <summary>
        /// nie wstawiaj masy
        /// </summary>
        public bool NieWstawiajMasy
        {
            get { return _nieWstawiajMasy; }
            set
            {
                if (_nieWstawiajMasy != value)
                {
                    _nieWstawiajMasy = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(NieWstawiajMasy)));
                }
            }
        }

        #endregion Masa
        #region Opcje dodtakowe Polecona firmowa

        /// <summary>
        /// Zaznaczajc Miejscowa
        /// </summary>
        public bool ZaznaczajMiejscowa
        {
            get { return _zaznaczajMiejscowa; }
            set
            {
                if (_zaznaczajMiejscowa != value)
                {
                    _zaznaczajMiejscowa = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajMiejscowa)));
                }
            }
        }
        /// <summary>
        /// Zaznaczajc poste reftabte
        /// </summary>
        public bool ZaznaczajPosteRestante
        {
            get { return _zaznaczajPosteRestante; }
            set
            {
                if (_zaznaczajPosteRestante != value)
                {
                    _zaznaczajPosteRestante = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(ZaznaczajPosteRestante)));
                }
            }
        }

        #endregion Opcje dodtakowe Polecona firmowa
        #region Opis zawartość

        /// <summary>
        /// Staly opis zwartosci
        /// </summary>
        public string StalyOpisZawartosci
        {
            get { return _stalyOpisZawartosci; }
            set
            {
                if (_stalyOpisZawartosci != value)
                {
                    _stalyOpisZawartosci = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(StalyOpisZawartosci)));
                }
            }
        }
        /// <summary>
        /// Wstawiajc numer dokumentu w opsi zawartosci
        /// </summary>
        public bool WstawiajNumerDokumentuDoOpisu
        {
            get { return _wstawiajNumerDokumentuDoOpisu; }
            set
            {
                if (_wstawiajNumerDokumentuDoOpisu != value)
                {
                    _wstawiajNumerDokumentuDoOpisu = value;
                    OnPropertyChanged(new PropertyChangedEventArgs(nameof(WstawiajNumerDokumentuDoOpisu)));
                }
            }
        }

        #endregion Opis zawartość
        #region Zapis i odczyt

        /// <summary>
        /// Odczytuje ustawienia z pliku
        /// </summary>
        /// <returns>instancja ustawien</returns>
        public static UstawieniaDokumentDoFirmowaPolecona Odczytaj()
        {
            // A null from the serializer is replaced through ??, so callers always get an object.
            // Unlike the business settings, this fallback has no preset mass or pickup defaults,
            // only zeros, false and null.
            UstawieniaDokumentDoFirmowaPolecona us = Serializacja.DeSerializeObject<UstawieniaDokumentDoFirmowaPolecona>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
            
            return us ?? new UstawieniaDokumentDoFirmowaPolecona();

        }

        /// <summary>
        /// Zapisuje ustawienia do pliku
        /// </summary>
        public void Zapisz()
        {
            // This writes under the same static name that Odczytaj reads, so a save followed by a
            // read returns these values.
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        #endregion Zapis i odczyt
        #endregion public

        #region INotifyPropertyChanged member

        /// <summary>
        /// NonSerialized goes on the generated delegate field behind the event, so subscribers are
        /// not serialized with the settings.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// 
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The handler is copied to a local so that removing the last subscriber between the
            // check and the call cannot cause a NullReferenceException.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }

        #endregion INotifyPropertyChanged member
    }
}
