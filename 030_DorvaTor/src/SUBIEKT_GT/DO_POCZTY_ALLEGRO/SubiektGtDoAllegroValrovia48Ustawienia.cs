using System;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_GT.DO_POCZTY_ALLEGRO
{
    /// <summary>
    /// Settings of the Subiekt GT to Allegro Valrovia 48 converter. They are the settings of the
    /// Allegro pick-up point parcel (the same size, weight, value, insurance, description and
    /// pick-up point options), kept in their own file, plus the pattern that reads the office id
    /// from a custom field.
    /// </summary>
    [Serializable]
    public class SubiektGtDoAllegroValrovia48Ustawienia : SubiektGtDoAllegroPocztaOdbiorWPunkcieUstawienia, IUstawienieZapisywalneDoPliku
    {
        public static new string NAZWA_PLIKU = "subiekt_gt_allegroValrovia48_ustawienia.xml";

        private string _regexIdPunktuOdbioruZPolaWlasnego;

        public string RegexIdPunktuOdbioruZPolaWlasnego
        {
            get => _regexIdPunktuOdbioruZPolaWlasnego;
            set
            {
                if (_regexIdPunktuOdbioruZPolaWlasnego == value)
                    return;
                _regexIdPunktuOdbioruZPolaWlasnego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(RegexIdPunktuOdbioruZPolaWlasnego)));
            }
        }

        public new string GetNazwaPliku()
        {
            return NAZWA_PLIKU;
        }
    }
}
