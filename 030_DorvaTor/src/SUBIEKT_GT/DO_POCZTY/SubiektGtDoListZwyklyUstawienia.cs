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
    /// from, the default size and poste restante.
    /// </summary>
    [Serializable]
    public class SubiektGtDoListZwyklyUstawienia : INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "subiekt_gt_list_zwykly_ustawienia.xml";

        public SubiektGtDoListZwyklyUstawienia()
        {
            WstawiajWageZDokumentu = true;
        }

        private bool _wstawiajWageZDokumentu;
        public bool WstawiajWageZDokumentu { get => _wstawiajWageZDokumentu; set { if (Equals(_wstawiajWageZDokumentu, value)) return; _wstawiajWageZDokumentu = value; OnPropertyChanged(nameof(WstawiajWageZDokumentu)); } }

        private bool _ustawiajWageDomyslna;
        public bool UstawiajWageDomyslna { get => _ustawiajWageDomyslna; set { if (Equals(_ustawiajWageDomyslna, value)) return; _ustawiajWageDomyslna = value; OnPropertyChanged(nameof(UstawiajWageDomyslna)); } }

        private bool _nieUstawiajWagi;
        public bool NieUstawiajWagi { get => _nieUstawiajWagi; set { if (Equals(_nieUstawiajWagi, value)) return; _nieUstawiajWagi = value; OnPropertyChanged(nameof(NieUstawiajWagi)); } }

        private int _domyslnaWaga;
        public int DomyslnaWaga { get => _domyslnaWaga; set { if (Equals(_domyslnaWaga, value)) return; _domyslnaWaga = value; OnPropertyChanged(nameof(DomyslnaWaga)); } }

        private GabarytType _domyslnyGabaryt;
        public GabarytType DomyslnyGabaryt { get => _domyslnyGabaryt; set { if (Equals(_domyslnyGabaryt, value)) return; _domyslnyGabaryt = value; OnPropertyChanged(nameof(DomyslnyGabaryt)); } }

        private bool _zaznaczPosteRestante;
        public bool ZaznaczPosteRestante { get => _zaznaczPosteRestante; set { if (Equals(_zaznaczPosteRestante, value)) return; _zaznaczPosteRestante = value; OnPropertyChanged(nameof(ZaznaczPosteRestante)); } }

        public static SubiektGtDoListZwyklyUstawienia Odczytaj()
        {
            return Serializacja.DeSerializeObject<SubiektGtDoListZwyklyUstawienia>(NAZWA_PLIKU, MiejsceZapisu.Ustawienia) ?? new SubiektGtDoListZwyklyUstawienia();
        }

        public void Zapisz()
        {
            Serializacja.SerializeObject(this, NAZWA_PLIKU, MiejsceZapisu.Ustawienia);
        }

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string nazwaWlasciwosci)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nazwaWlasciwosci));
        }
    }
}
