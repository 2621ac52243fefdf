/*
 * Holds the settings for turning a Subiekt nexo document into an Allegro-sent registered letter,
 * as a serializable object saved to file under the name GetNazwaPliku returns. It covers the
 * weight source or default weight, the local and poste restante marks, and the contents text.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings of a Subiekt nexo document's conversion to a Poczta Polska registered letter sent
    /// through Allegro (SubiektNexoDoAllegroPolecona), kept in the settings file NAZWA_PLIKU.
    /// </summary>
    [Serializable]
    public class SubiektNexoDoAllegroPoleconaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        public const string NAZWA_PLIKU = "subiekt_nexo_allegro_polecona_ustawienia.xml";

        /// <summary>
        /// Nothing is set here, so every flag starts false, DomyslnaWaga starts at 0 and
        /// StalyOpisZawartosci starts null.
        /// </summary>
        public SubiektNexoDoAllegroPoleconaUstawienia()
        {
        }

        /// <summary>
        /// The three weight choices are independent flags, and nothing here keeps them exclusive.
        /// </summary>
        public bool WstawiajMaseZDokumentu { get; set; }

        public bool WstawiajMaseDomyslna { get; set; }

        public int DomyslnaWaga { get; set; }

        public bool NieWstawiajMasy { get; set; }

        public bool ZaznaczajMiejscowa { get; set; }

        public bool ZaznaczajPosteRestante { get; set; }

        public string StalyOpisZawartosci { get; set; }

        public bool WstawiajNumerDokumentuDoOpisu { get; set; }

        public bool DodajNumerOryginaluDoZawartosci { get; set; }

        public string GetNazwaPliku()
            => NAZWA_PLIKU;

        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;
    }
}
