/*
 * Adds a single label-format choice to the inherited print settings. GetNazwaPliku gives the
 * storage layer the constant file name through IUstawienieZapisywalneDoPliku.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMMON.ABSTRAKTY;
using DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA.ENUMS;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
    /// <summary>
    /// Packeta print settings, kept in the file NAZWA_PLIKU; Format is the label size requested
    /// from Packeta.
    /// </summary>
    [Serializable]
    public class UstawieniaWydrukuPacketa : UstawieniaWydrukuBase, IUstawienieZapisywalneDoPliku
    {
        public const string NAZWA_PLIKU = "packeta_ustawienia_wydruku.xml";

        private FormatEtykietyPacketa _format;

        public FormatEtykietyPacketa Format
        {
            get { return _format; }
            set
            {
                // This is an enum comparison, so choosing the current format again raises no
                // PropertyChanged through the inherited OnPropertyChanged.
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
