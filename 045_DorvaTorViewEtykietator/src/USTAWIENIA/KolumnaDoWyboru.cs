using System.ComponentModel;
using System.Data;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.View.Etykietator.USTAWIENIA
{
    /// <summary>
    /// One row of the column choice window (WyborKolumnViewModel): a column of the fetched data, or
    /// a saved name no longer found in it (CzyNiedostepna, no Kolumna).
    /// </summary>
    public class KolumnaDoWyboru : INotifyPropertyChanged
    {
        private DataColumn _kolumna;
        private string _nazwa;
        private string _typDanych;
        private bool _czyWybrana;
        private bool _czyNiedostepna;

        public DataColumn Kolumna
        {
            get => _kolumna;
            set => this.ZmienWartoscJesliRozna(ref _kolumna, value);
        }

        public string Nazwa
        {
            get => _nazwa;
            set => this.ZmienWartoscJesliRozna(ref _nazwa, value);
        }

        public string TypDanych
        {
            get => _typDanych;
            set => this.ZmienWartoscJesliRozna(ref _typDanych, value);
        }

        public bool CzyWybrana
        {
            get => _czyWybrana;
            set => this.ZmienWartoscJesliRozna(ref _czyWybrana, value);
        }

        public bool CzyNiedostepna
        {
            get => _czyNiedostepna;
            set => this.ZmienWartoscJesliRozna(ref _czyNiedostepna, value);
        }

        public event PropertyChangedEventHandler PropertyChanged;
    }
}
