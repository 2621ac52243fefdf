using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.OLZA
{
    /// <summary>
    /// Olza Logistic print settings, kept in the file NAZWA_PLIKU; Format is the label size
    /// requested from Olza.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuOlza : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "olza_ustawienia_wydruku.xml";

        private FormatWydrukuOlza _format;

        public FormatWydrukuOlza Format
        {
            get { return _format; }
            set
            {
                if (_format == value) return;
                _format = value;
                OnPropertyChanged(new PropertyChangedEventArgs(nameof(Format)));
            }
        }

        public string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
