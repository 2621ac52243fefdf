/*
 * Maps a package kind to a JAS package type. The constructor fixes Api to JasFbg, and replacing
 * Typ raises the base class's change notification.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.JAS
{
    /// <summary>
    /// Rodzaj opakowania zmapowany na typ paczki JAS.
    /// </summary>
    [Serializable]
    public class RodzajPaczkiInterfejsuJas : RodzajPaczkiInterfejsuBase
    {
        private TypPaczkiJas _typ;

        public RodzajPaczkiInterfejsuJas()
        {
            // Set in the constructor, so every new instance reports JasFbg without the caller
            // setting it.
            Api = InterfejsPrzewoznika.JasFbg;
        }

        public TypPaczkiJas Typ
        {
            get => _typ;
            set
            {
                if (Equals(_typ, value)) return;
                _typ = value;
                NotifyPropertyChanged(new PropertyChangedEventArgs(nameof(Typ)));
            }
        }

        public override string ToString()
        {
            // With no Typ, both null parts format as empty, so the text ends in " -  ()".
            return $"{Api.GetOpisAlboWartosc()} - {Typ?.Nazwa} ({Typ?.Id})";
        }
    }
}
