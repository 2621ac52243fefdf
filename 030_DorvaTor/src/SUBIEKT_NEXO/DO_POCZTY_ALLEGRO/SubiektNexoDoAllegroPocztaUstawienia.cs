/*
 * Holds the settings that link Subiekt Nexo to Allegro post shipping. It stores a default channel
 * and, for two identifiers (purchase act and seller), switches that choose whether each is read
 * from the notes with a regex or from custom fields of two kinds. Each kind has its own list of
 * chosen fields. The object is serializable and is saved under a fixed file name through
 * IUstawienieZapisywalneDoPliku, and its view model loads it by that same name. Every setter
 * stores the value and raises PropertyChanged only when the value actually differs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA.ENUMS;
using DorvaTor.Model.SubiektNexo.POLA;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;

namespace DorvaTor.SUBIEKT_NEXO.DO_POCZTY_ALLEGRO
{
    [Serializable]
    public partial class SubiektNexoDoAllegroPocztaUstawienia : IUstawienieZapisywalneDoPliku, INotifyPropertyChanged
    {
        /// <summary>
        /// Shared by GetNazwaPliku and by the view model's load call, so both refer to the same
        /// file; renaming it leaves settings saved under the old name unread by that load.
        /// </summary>
        public static string NAZWA_PLIKU = "subiekt_nexo_allegroPoczta_ustawienia.xml";
        public string GetNazwaPliku() => NAZWA_PLIKU;

        /// <summary>
        /// Starts all four field lists empty rather than null, so code that reads them or passes
        /// them to the configuration dialogs gets a list before any field is chosen.
        /// </summary>
        public SubiektNexoDoAllegroPocztaUstawienia()
        {
            IdAktuZakupowegoZPolaWlasnegoPola = new List<PoleWlasneSubiektNexo>();
            IdAktuZakupowegoZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
            IdSprzedajacegoZPolaWlasnegoPola = new List<PoleWlasneSubiektNexo>();
            IdSprzedajacegoZPolaWlasnego2Pola = new List<PoleWlasne2Nexo>();
        }
    }
    #region PropertyRack

    public partial class SubiektNexoDoAllegroPocztaUstawienia
    {
        /// <summary>
        /// The attribute targets the event's backing delegate field, so serializing the settings
        /// does not try to serialize the handlers bound to it.
        /// </summary>
        [field: NonSerialized] public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// object.Equals compares value types by value and the field lists by reference. Setting a
        /// bool to true twice raises once, while adding to the same list in place raises nothing;
        /// only assigning a different list instance counts as a change.
        /// </summary>
        protected void RaiseAndSetIfChanged<T>(ref T field, T newValue, PropertyChangedEventArgs eventArgs)
        {
            if (object.Equals(field, newValue)) return;
            field = newValue;
            OnPropertyChanged(eventArgs);
        }

        /// <summary>
        /// Strings are compared ordinally, so "Abc" replacing "abc" raises a change, while null
        /// replacing null does not.
        /// </summary>
        protected void RaiseAndSetIfChangedStr(ref string field, string newValue, PropertyChangedEventArgs eventArgs)
        {
            if (string.Equals(field, newValue, StringComparison.Ordinal)) return;
            field = newValue;
            OnPropertyChanged(eventArgs);
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs) => PropertyChanged?.Invoke(this, eventArgs);

        private RelatedToAllegroChannelType _DomyslnyKanal;
        public RelatedToAllegroChannelType DomyslnyKanal
        {
            get { return _DomyslnyKanal; }
            set { RaiseAndSetIfChanged(ref _DomyslnyKanal, value, ArgumentyZmian.DomyslnyKanal); }
        }

        private bool _IdAktuZakupowegoZUwag;
        public bool IdAktuZakupowegoZUwag
        {
            get { return _IdAktuZakupowegoZUwag; }
            set { RaiseAndSetIfChanged(ref _IdAktuZakupowegoZUwag, value, ArgumentyZmian.IdAktuZakupowegoZUwag); }
        }

        private string _IdAktuZakupowegoZUwagRegex;
        public string IdAktuZakupowegoZUwagRegex
        {
            get { return _IdAktuZakupowegoZUwagRegex; }
            // Goes through the ordinal string setter, so a change of letter case alone counts as a
            // change.
            set { RaiseAndSetIfChangedStr(ref _IdAktuZakupowegoZUwagRegex, value, ArgumentyZmian.IdAktuZakupowegoZUwagRegex); }
        }

        private bool _IdAktuZakupowegoZPolaWlasnego;
        public bool IdAktuZakupowegoZPolaWlasnego
        {
            get { return _IdAktuZakupowegoZPolaWlasnego; }
            // The view model's purchase-act field command is enabled only while this is true.
            set { RaiseAndSetIfChanged(ref _IdAktuZakupowegoZPolaWlasnego, value, ArgumentyZmian.IdAktuZakupowegoZPolaWlasnego); }
        }

        private List<PoleWlasneSubiektNexo> _IdAktuZakupowegoZPolaWlasnegoPola;
        public List<PoleWlasneSubiektNexo> IdAktuZakupowegoZPolaWlasnegoPola
        {
            get { return _IdAktuZakupowegoZPolaWlasnegoPola; }
            // The view model replaces this whole list with the one returned from the field
            // configuration dialog; a change is raised only when that is a new list instance.
            set { RaiseAndSetIfChanged(ref _IdAktuZakupowegoZPolaWlasnegoPola, value, ArgumentyZmian.IdAktuZakupowegoZPolaWlasnegoPola); }
        }

        private bool _IdAktuZakupowegoZPolaWlasnego2;
        public bool IdAktuZakupowegoZPolaWlasnego2
        {
            get { return _IdAktuZakupowegoZPolaWlasnego2; }
            // Enables the view model's command for the second kind of field (PoleWlasne2Nexo),
            // which there offers only Tekst fields.
            set { RaiseAndSetIfChanged(ref _IdAktuZakupowegoZPolaWlasnego2, value, ArgumentyZmian.IdAktuZakupowegoZPolaWlasnego2); }
        }

        private List<PoleWlasne2Nexo> _IdAktuZakupowegoZPolaWlasnego2Pola;
        public List<PoleWlasne2Nexo> IdAktuZakupowegoZPolaWlasnego2Pola
        {
            get { return _IdAktuZakupowegoZPolaWlasnego2Pola; }
            set { RaiseAndSetIfChanged(ref _IdAktuZakupowegoZPolaWlasnego2Pola, value, ArgumentyZmian.IdAktuZakupowegoZPolaWlasnego2Pola); }
        }

        private bool _IdSprzedawcyZUwag;
        public bool IdSprzedawcyZUwag
        {
            get { return _IdSprzedawcyZUwag; }
            // This switch and the seller custom-field switches below are independent flags;
            // nothing in this class makes them exclusive.
            set { RaiseAndSetIfChanged(ref _IdSprzedawcyZUwag, value, ArgumentyZmian.IdSprzedawcyZUwag); }
        }

        private string _IdSprzedawcyZUwagRegex;
        public string IdSprzedawcyZUwagRegex
        {
            get { return _IdSprzedawcyZUwagRegex; }
            set { RaiseAndSetIfChangedStr(ref _IdSprzedawcyZUwagRegex, value, ArgumentyZmian.IdSprzedawcyZUwagRegex); }
        }

        private bool _IdSprzedajacegoZPolaWlasnego;
        public bool IdSprzedajacegoZPolaWlasnego
        {
            get { return _IdSprzedajacegoZPolaWlasnego; }
            // Enables the view model's seller field command, which writes its result into
            // IdSprzedajacegoZPolaWlasnegoPola.
            set { RaiseAndSetIfChanged(ref _IdSprzedajacegoZPolaWlasnego, value, ArgumentyZmian.IdSprzedajacegoZPolaWlasnego); }
        }

        private List<PoleWlasneSubiektNexo> _IdSprzedajacegoZPolaWlasnegoPola;
        public List<PoleWlasneSubiektNexo> IdSprzedajacegoZPolaWlasnegoPola
        {
            get { return _IdSprzedajacegoZPolaWlasnegoPola; }
            set { RaiseAndSetIfChanged(ref _IdSprzedajacegoZPolaWlasnegoPola, value, ArgumentyZmian.IdSprzedajacegoZPolaWlasnegoPola); }
        }

        private bool _IdSprzedajacegoZPolaWlasnego2;
        public bool IdSprzedajacegoZPolaWlasnego2
        {
            get { return _IdSprzedajacegoZPolaWlasnego2; }
            // Enables the second-kind seller command, which there offers both Tekst and
            // LiczbaCalkowita fields.
            set { RaiseAndSetIfChanged(ref _IdSprzedajacegoZPolaWlasnego2, value, ArgumentyZmian.IdSprzedajacegoZPolaWlasnego2); }
        }

        private List<PoleWlasne2Nexo> _IdSprzedajacegoZPolaWlasnego2Pola;
        public List<PoleWlasne2Nexo> IdSprzedajacegoZPolaWlasnego2Pola
        {
            get { return _IdSprzedajacegoZPolaWlasnego2Pola; }
            set { RaiseAndSetIfChanged(ref _IdSprzedajacegoZPolaWlasnego2Pola, value, ArgumentyZmian.IdSprzedajacegoZPolaWlasnego2Pola); }
        }

    }
    #endregion

}
