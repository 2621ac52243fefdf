/*
 * Holds the settings that govern how Subiekt GT documents become Allegro InPost shipments: package
 * type and weight ranges, insurance, where the parcel locker symbol, payment card number and user
 * id are taken from, the external number, weight, dimensions and the sending method. The
 * constructor seeds defaults. Zapisz writes the whole object to one fixed XML file through
 * Serializacja, and the static Odczytaj reads that file back. When the read yields null, Odczytaj
 * falls back to a freshly constructed default instance. The auto-properties contain no code of
 * their own that raises PropertyChanged.
 */
using PropertyChanged;
using DorvaTor.Model.COMON;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY.ENUMS;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.DO_ALLEGRO_INPOST
{
    /// <summary>
    /// The event below is marked NonSerialized so that its subscribers are not stored along with
    /// the settings by serializers that honour that attribute.
    /// </summary>
    [Serializable]
    public class SubiektGtDoAllegroInPostUstawienia : INotifyPropertyChanged
    {
        /// <summary>
        /// Zapisz and Odczytaj both use this one name, so changing it moves both of them to a
        /// different file. Settings saved under the old name are then no longer read.
        /// </summary>
        const string NAZWA_PLIKU = "subiekt_gt_allegro_inpost_ustawienia.xml";

        /// <summary>
        /// Every collection set here starts empty rather than null, so callers can add items
        /// straight away. PolaWlasneDoLoginuUzytkownika and the regex strings are not set, so they
        /// stay null. The decimal amounts (insurance, weight, length, height, width) keep their
        /// default of 0 until they are set.
        /// </summary>
        public SubiektGtDoAllegroInPostUstawienia()
        {
            this.PolaWlasneDoSymboluPaczkomatu = new List<PoleWlasneSubiektGT>();
            this.PolaWlasneDoNumerKartyPlatnosci = new List<PoleWlasneSubiektGT>();
            this.PolaWlasneDoIdUzytkownika = new List<PoleWlasneSubiektGT>();
            this.WstawiajDomyslnyTypPaczkiPaczkomat = true;
            this.LiczbaPaczek = new List<AtrybutSubiektGtBase>();
            this.MiniPaczkaWstawiajDomyslneUbezpieczenie = true;
            this.PaczkomatyWstawiajDomyslneUbezpieczenie = true;
            this.DodajNumerDoNrZewn = true;
            this.TypPaczki = TypPaczkiPaczkomat.A;
            this.WstawiajDomyslneWymiary = true;
            this.DomyslnySposobNadaniaPrzesylki = SposobNadaniaPrzesylki.NadanieWPaczkomacie;
            this.DomyslnaWaluta = "PLN";
            this.TypZWagiZakresy = new List<ZakresWagDlaGabarytu>();
            this.DodajZawartoscPolaDoNrZewnPola = new List<PoleWlasneSubiektGT>();
            this.PaczkomatWstawAdresGlownyGdy = new BoolWarunkowySubiektGtUstawienia();
        }

        /// <summary>
        /// The field: target puts NonSerialized on the event's backing delegate field, since the
        /// attribute cannot be placed on the event itself.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public bool AutoLabels { get; set; }
        public bool WstawiajDomyslnyTypPaczkiPaczkomat { get; set; }
        public TypPaczkiPaczkomat TypPaczki { get; set; }
        public bool TypPaczkiWpisywanyPrzezOperatora { get; set; }
        public bool TypZWagi { get; set; }
        public List<ZakresWagDlaGabarytu> TypZWagiZakresy { get; set; }

        public bool PaczkomatyUbezpieczenieZWartosci { get; set; }
        public bool PaczkomatyWstawiajDomyslneUbezpieczenie { get; set; }
        public decimal PaczkomatyDomyslneUbezpieczenie { get; set; }

        /// <summary>
        /// The parcel locker symbol has three possible sources: the description, the name, or
        /// custom fields. Each source has its own flag together with a pattern or a list of fields.
        /// </summary>
        public bool SymbolPaczkomatuZOpisu { get; set; }
        public string SymbolPaczkomatuZOpisuRegex { get; set; }
        public bool SymbolPaczkomatuZNazwy { get; set; }
        public string SymbolPaczkomatuZNazwyDoUsuniecia { get; set; }
        public bool SymbolPaczkomatuZPolaWlasnego { get; set; }
        public List<PoleWlasneSubiektGT> PolaWlasneDoSymboluPaczkomatu { get; set; }
        public string SymbolPaczkomatuZPolaWlasnegoRegex { get; set; }

        public bool MiniPaczkaUbezpieczenieZWartosci { get; set; }
        public bool MiniPaczkaWstawiajDomyslneUbezpieczenie { get; set; }
        public decimal MiniPaczkaDomyslneUbezpieczenie { get; set; }

        public bool NumerKartyPlatnosciZOpisu { get; set; }
        public string NumerKartyPlatnosciZOpisuRegex { get; set; }
        public bool NumerKartyPlatnosciZPolaWlasnego { get; set; }
        public List<PoleWlasneSubiektGT> PolaWlasneDoNumerKartyPlatnosci { get; set; }
        public string NumerKartyPlatnosciZPolaWlasnegoRegex { get; set; }

        /// <summary>
        /// The user id has several sources. Some take the id directly, and others work from a login
        /// found in the remarks or in custom fields.
        /// </summary>
        public bool IdUzytkownikaZUstawienKonta { get; set; }
        public bool IdUzytkownikaZOpisu { get; set; }
        public string IdUzytkownikaZOpisuRegex { get; set; }
        public bool IdUzytkownikaNaPodstawieLoginuZUwag { get; set; }
        public string IdUzytkownikaNaPodstawieLoginuZUwagRegex { get; set; }
        public bool IdUzytkownikaZPolaWlasnego { get; set; }
        public string IdUzytkownikaZPolaWlasnegoRegex { get; set; }
        public List<PoleWlasneSubiektGT> PolaWlasneDoIdUzytkownika { get; set; }
        public bool IdUzytkownikaNaPodstawieLoginuZPolaWlasnego { get; set; }
        public string IdUzytkownikaNaPodstawieLoginuZPolaWlasnegoRegex { get; set; }
        public List<PoleWlasneSubiektGT> PolaWlasneDoLoginuUzytkownika { get; set; }

        /// <summary>
        /// These flags choose which numbers, or which custom-field contents, are added to the
        /// external number.
        /// </summary>
        public bool DodajNumerDoNrZewn { get; set; }
        public bool DodajNumerDokumentuZrodlowegoDoNrZewn { get; set; }
        public bool DodajNumerDokumentuFinalnegoDoNrZewn { get; set; }
        public bool DodajNumerOryginaluDoNrZewn { get; set; }
        public bool DodajZawartoscPolaDoNrZewn { get; set; }
        public List<PoleWlasneSubiektGT> DodajZawartoscPolaDoNrZewnPola { get; set; }
        public string DomyslnaWaluta { get; set; }

        public List<AtrybutSubiektGtBase> LiczbaPaczek { get; set; }

        public bool WagaZPozycjiDokumentu { get; set; }
        public bool WagaWpisywanaPrzezOperatora { get; set; }
        public decimal DomyslnaWagaPaczki { get; set; }

        public bool WstawiajDomyslneWymiary { get; set; }
        public decimal DomyslnaDlugosc { get; set; }
        public decimal DomyslnaWysokosc { get; set; }
        public decimal DomyslnaSzerokosc { get; set; }
        public bool WymiaryWpisywanePrzezOperatora { get; set; }

        public SposobNadaniaPrzesylki DomyslnySposobNadaniaPrzesylki { get; set; }

        /// <summary>
        /// The constructor creates this object, so a default instance never holds null here.
        /// </summary>
        public BoolWarunkowySubiektGtUstawienia PaczkomatWstawAdresGlownyGdy { get; set; }

        public void Zapisz()
        {
            // Stores this object under NAZWA_PLIKU in the settings location. This is the same file
            // and location pair that Odczytaj reads.
            Serializacja.SerializeObject(
                this,
                NAZWA_PLIKU,
                MiejsceZapisu.Ustawienia);
        }

        public static SubiektGtDoAllegroInPostUstawienia Odczytaj()
        {
            // The ?? fallback means this method never returns null. A missing or unreadable file
            // gives the constructor defaults, for example package type A, sending from a parcel
            // locker, and PLN as the currency.
            return Serializacja.DeSerializeObject<SubiektGtDoAllegroInPostUstawienia>(
                NAZWA_PLIKU,
                MiejsceZapisu.Ustawienia) ?? new SubiektGtDoAllegroInPostUstawienia();
        }
    }
}
