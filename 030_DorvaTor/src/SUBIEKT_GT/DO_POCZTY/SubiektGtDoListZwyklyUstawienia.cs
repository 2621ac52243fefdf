/*
 * Holds the ordinary-letter converter options as one serializable, bindable object, saved under a
 * file name ending in .xml in the settings location. A setter does nothing when the new value
 * equals the current one; otherwise it raises PropertyChanged, so bound controls refresh only on
 * real changes. Odczytaj and Zapisz use the same file name. A view model reads one instance, lets
 * bindings change it in place, and writes it back whole.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY
{
    /// <summary>
    /// Settings of the Subiekt GT to ordinary letter (Poczta Polska) converter: where the weight comes
    /// from, the default size, poste restante and the content description.
    /// </summary>
    [Serializable]
    public class SubiektGtDoListZwyklyUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by Odczytaj and Zapisz. Renaming it leaves the settings saved earlier unread, and
        /// the defaults are used instead.
        /// </summary>
        public const string NAZWA_PLIKU = "subiekt_gt_list_zwykly_ustawienia.xml";

        /// <summary>
        /// Every new object takes the weight from the document, including the one Odczytaj falls
        /// back to. All other options start at their type's default: false, 0, null or the enum's
        /// zero value.
        /// </summary>
        public SubiektGtDoListZwyklyUstawienia()
        {
            WstawiajWageZDokumentu = true;
        }

        /// <summary>
        /// The three weight options are separate flags. Setting one does not clear the other two.
        /// </summary>
        private bool _wstawiajWageZDokumentu;
        public bool WstawiajWageZDokumentu { get => _wstawiajWageZDokumentu; set { if (Equals(_wstawiajWageZDokumentu, value)) return; _wstawiajWageZDokumentu = value; OnPropertyChanged(nameof(WstawiajWageZDokumentu)); } }

        private bool _ustawiajWageDomyslna;
        public bool UstawiajWageDomyslna { get => _ustawiajWageDomyslna; set { if (Equals(_ustawiajWageDomyslna, value)) return; _ustawiajWageDomyslna = value; OnPropertyChanged(nameof(UstawiajWageDomyslna)); } }

        private bool _nieUstawiajWagi;
        public bool NieUstawiajWagi { get => _nieUstawiajWagi; set { if (Equals(_nieUstawiajWagi, value)) return; _nieUstawiajWagi = value; OnPropertyChanged(nameof(NieUstawiajWagi)); } }

        /// <summary>
        /// The default weight holds whole numbers only, because it is an int.
        /// </summary>
        private int _domyslnaWaga;
        public int DomyslnaWaga { get => _domyslnaWaga; set { if (Equals(_domyslnaWaga, value)) return; _domyslnaWaga = value; OnPropertyChanged(nameof(DomyslnaWaga)); } }

        private GabarytType _domyslnyGabaryt;
        public GabarytType DomyslnyGabaryt { get => _domyslnyGabaryt; set { if (Equals(_domyslnyGabaryt, value)) return; _domyslnyGabaryt = value; OnPropertyChanged(nameof(DomyslnyGabaryt)); } }

        private bool _zaznaczPosteRestante;
        public bool ZaznaczPosteRestante { get => _zaznaczPosteRestante; set { if (Equals(_zaznaczPosteRestante, value)) return; _zaznaczPosteRestante = value; OnPropertyChanged(nameof(ZaznaczPosteRestante)); } }

        private string _stalyOpisZawartosci;
        public string StalyOpisZawartosci { get => _stalyOpisZawartosci; set { if (Equals(_stalyOpisZawartosci, value)) return; _stalyOpisZawartosci = value; OnPropertyChanged(nameof(StalyOpisZawartosci)); } }

        /// <summary>
        /// The four document-number flags are independent and are all false on a new object.
        /// </summary>
        private bool _dodajNumerDokumentuDoOpisu;
        public bool DodajNumerDokumentuDoOpisu { get => _dodajNumerDokumentuDoOpisu; set { if (Equals(_dodajNumerDokumentuDoOpisu, value)) return; _dodajNumerDokumentuDoOpisu = value; OnPropertyChanged(nameof(DodajNumerDokumentuDoOpisu)); } }

        private bool _dodajNumerZrodlowyDoOpisu;
        public bool DodajNumerZrodlowyDoOpisu { get => _dodajNumerZrodlowyDoOpisu; set { if (Equals(_dodajNumerZrodlowyDoOpisu, value)) return; _dodajNumerZrodlowyDoOpisu = value; OnPropertyChanged(nameof(DodajNumerZrodlowyDoOpisu)); } }

        private bool _dodajNumerKoncowyDoOpisu;
        public bool DodajNumerKoncowyDoOpisu { get => _dodajNumerKoncowyDoOpisu; set { if (Equals(_dodajNumerKoncowyDoOpisu, value)) return; _dodajNumerKoncowyDoOpisu = value; OnPropertyChanged(nameof(DodajNumerKoncowyDoOpisu)); } }

        private bool _dodajNumerOryginalu;
        public bool DodajNumerOryginalu { get => _dodajNumerOryginalu; set { if (Equals(_dodajNumerOryginalu, value)) return; _dodajNumerOryginalu = value; OnPropertyChanged(nameof(DodajNumerOryginalu)); } }

        /// <summary>
        /// Returns a new default object instead of the null that deserialization may give, so a
        /// caller always gets an instance.
        /// </summary>
        public static SubiektGtDoListZwyklyUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoListZwyklyUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoListZwyklyUstawienia();
        }

        /// <summary>
        /// Writes the whole object under NAZWA_PLIKU. The list window's view model calls it only
        /// from PrzedZapisem.
        /// </summary>
        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        /// <summary>
        /// The field: target marks the compiler-generated delegate field, so subscribers such as
        /// bound views are left out of serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call does nothing when no one has subscribed.
        /// </summary>
        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
