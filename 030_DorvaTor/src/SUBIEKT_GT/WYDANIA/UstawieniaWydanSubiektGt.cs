/*
 * Holds the serializable configuration for issuing and receiving documents in Subiekt GT. It
 * covers which documents and positions to fetch in each direction, mappings for extra fields,
 * storage-location lookups for the picking and storage zones, how status and waybill numbers are
 * written back, and the Sfera server settings. The constructor fills every reference-typed
 * property with a fresh object, and GetDomyslne builds on that to seed default filters. Each
 * setter stores the new value and raises PropertyChanged with prepared arguments from
 * ArgumentyZmian, but only when the value actually differs. The attributes control how a property
 * grid labels, describes and expands each setting.
 */
using DorvaTor.Model.SubiektNexo.Sfera;
using DorvaTor.ModelSTD.MAGAZYN.USTAWIENIA;
using DorvaTor.ModelSTD.WYDANIA.LOKALIZACJE;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace DorvaTor.SUBIEKT_GT.WYDANIA
{
    /// <summary>
    /// Marked Serializable so the whole settings tree can be persisted; with binary serialization,
    /// every nested settings type held in these fields must also be serializable for that to
    /// succeed.
    /// </summary>
    [Serializable]
    public class UstawieniaWydanSubiektGt : INotifyPropertyChanged
    {
        /// <summary>
        /// Creates a separate instance for each nested setting, so the issue and receipt filters,
        /// and the two storage-location settings, never share one object, and code such as
        /// GetDomyslne can dereference them without null checks. The assignments go through the
        /// setters, but no handler can be attached yet, so no event is observed.
        /// </summary>
        public UstawieniaWydanSubiektGt()
        {
            this.ParametryPobieraniaDokumentowDoWydania = new PobierzDokumentySubiektGtParametry();
            this.ParametryPobieraniaPozycji = new PobierzPozycjeSubiektGtParametry();
            this.PolaDodatkoweWydania = new List<MapowaniePolaSubiektGtWydania>();
            this.RozpoznaniePobrania = new RozpoznaniePobraniaUstawienia();
            this.ParametryPobieraniaDokumentowDoPrzyjecia = new PobierzDokumentySubiektGtParametry();
            this.ParametryPobieraniaPozycjiPrzyjecia = new PobierzPozycjeSubiektGtParametry();
            this.MiejsceMagazynowe = new MiejsceMagazynoweUstawienia();
            this.MiejsceMagazynoweSkladowanie = new MiejsceMagazynoweUstawienia();
            this.ZapisStatusu = new ZapisStanuSubiektGt();
            this.ZapisNumeruListu = new ZapisDanychWysylkiSubiektGt();
            this.SerwerSfery = new UstawieniaSerweraSfery();
        }

        PobierzDokumentySubiektGtParametry _ParametryPobieraniaDokumentowDoWydania;

        [DisplayName("Wydania - dokumenty")]
        [Description("Ustawienia pobierania dokumentów do wydania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PobierzDokumentySubiektGtParametry ParametryPobieraniaDokumentowDoWydania
        {
            get { return _ParametryPobieraniaDokumentowDoWydania; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise calls the stored object's
                // Equals, so assigning the same instance back is ignored and raises nothing. This
                // setter does not subscribe to the new object's PropertyChanged, so edits made
                // inside the nested object are not reported by this class.
                if (object.Equals(_ParametryPobieraniaDokumentowDoWydania, value))
                    return;
                _ParametryPobieraniaDokumentowDoWydania = value;
                this.OnPropertyChanged(ArgumentyZmian.ParametryPobieraniaDokumentowDoWydania);
            }
        }

        PobierzPozycjeSubiektGtParametry _ParametryPobieraniaPozycji;

        [DisplayName("Wydania - pozycje")]
        [Description("Ustawienia pobierania pozycji dokumentów do wydania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PobierzPozycjeSubiektGtParametry ParametryPobieraniaPozycji
        {
            get { return _ParametryPobieraniaPozycji; }
            set
            {
                if (object.Equals(_ParametryPobieraniaPozycji, value))
                    return;
                _ParametryPobieraniaPozycji = value;
                this.OnPropertyChanged(ArgumentyZmian.ParametryPobieraniaPozycji);
            }
        }

        List<MapowaniePolaSubiektGtWydania> _PolaDodatkoweWydania;

        [DisplayName("Wydania - pola dodatkowe")]
        [Description("Warunki wypełniania pól dodatkowych dokumentu wydania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public List<MapowaniePolaSubiektGtWydania> PolaDodatkoweWydania
        {
            get { return _PolaDodatkoweWydania; }
            set
            {
                // Only replacing the whole list is noticed here; adding or removing mappings in
                // the existing list raises no PropertyChanged.
                if (object.Equals(_PolaDodatkoweWydania, value))
                    return;
                _PolaDodatkoweWydania = value;
                this.OnPropertyChanged(ArgumentyZmian.PolaDodatkoweWydania);
            }
        }

        RozpoznaniePobraniaUstawienia _RozpoznaniePobrania;

        [DisplayName("Rozpoznawanie pobrania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public RozpoznaniePobraniaUstawienia RozpoznaniePobrania
        {
            get { return _RozpoznaniePobrania; }
            set
            {
                if (object.Equals(_RozpoznaniePobrania, value))
                    return;
                _RozpoznaniePobrania = value;
                this.OnPropertyChanged(ArgumentyZmian.RozpoznaniePobrania);
            }
        }




        /// <summary>
        /// Receipt filters live in instances distinct from the issue filters above, so defaults or
        /// edits for one direction do not leak into the other.
        /// </summary>
        PobierzDokumentySubiektGtParametry _ParametryPobieraniaDokumentowDoPrzyjecia;

        [DisplayName("Przyjęcia - dokumenty")]
        [Description("Ustawienia pobierania dokumentów do przyjęcia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PobierzDokumentySubiektGtParametry ParametryPobieraniaDokumentowDoPrzyjecia
        {
            get { return _ParametryPobieraniaDokumentowDoPrzyjecia; }
            set
            {
                if (object.Equals(_ParametryPobieraniaDokumentowDoPrzyjecia, value))
                    return;
                _ParametryPobieraniaDokumentowDoPrzyjecia = value;
                this.OnPropertyChanged(ArgumentyZmian.ParametryPobieraniaDokumentowDoPrzyjecia);
            }
        }

        PobierzPozycjeSubiektGtParametry _ParametryPobieraniaPozycjiPrzyjecia;

        [DisplayName("Przyjęcia - pozycje")]
        [Description("Ustawienia pobierania pozycji dokumentów do przyjęcia")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public PobierzPozycjeSubiektGtParametry ParametryPobieraniaPozycjiPrzyjecia
        {
            get { return _ParametryPobieraniaPozycjiPrzyjecia; }
            set
            {
                if (object.Equals(_ParametryPobieraniaPozycjiPrzyjecia, value))
                    return;
                _ParametryPobieraniaPozycjiPrzyjecia = value;
                this.OnPropertyChanged(ArgumentyZmian.ParametryPobieraniaPozycjiPrzyjecia);
            }
        }

        MiejsceMagazynoweUstawienia _MiejsceMagazynowe;

        [DisplayName("Miejsce magazynowe (strefa kompletacji)")]
        [Description("Ustawienia pobierania danych o miejscu magazynowym w strefie kompletacji")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MiejsceMagazynoweUstawienia MiejsceMagazynowe
        {
            get { return _MiejsceMagazynowe; }
            set
            {
                if (object.Equals(_MiejsceMagazynowe, value))
                    return;
                _MiejsceMagazynowe = value;
                this.OnPropertyChanged(ArgumentyZmian.MiejsceMagazynowe);
            }
        }

        /// <summary>
        /// Uses the same settings type as the picking zone but a separate instance, so the two
        /// zones are configured independently.
        /// </summary>
        MiejsceMagazynoweUstawienia _MiejsceMagazynoweSkladowanie;

        [DisplayName("Miejsce magazynowe (strefa składowania)")]
        [Description("Ustawienia pobierania danych o miejscu magazynowym w strefie składowania")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public MiejsceMagazynoweUstawienia MiejsceMagazynoweSkladowanie
        {
            get { return _MiejsceMagazynoweSkladowanie; }
            set
            {
                if (object.Equals(_MiejsceMagazynoweSkladowanie, value))
                    return;
                _MiejsceMagazynoweSkladowanie = value;
                this.OnPropertyChanged(ArgumentyZmian.MiejsceMagazynoweSkladowanie);
            }
        }

        bool _SymbolTowaruJakoKodKreskowy;

        [DisplayName("Symbol towaru jako kod kreskowy")]
        [Description("Używaj symbolu towaru z kartoteki jako kodu kreskowego z podstawową jednostką miary")]
        public bool SymbolTowaruJakoKodKreskowy
        {
            get { return _SymbolTowaruJakoKodKreskowy; }
            set
            {
                // Plain value comparison for the bool; setting it to its current value raises no
                // event.
                if (_SymbolTowaruJakoKodKreskowy == value)
                    return;
                _SymbolTowaruJakoKodKreskowy = value;
                this.OnPropertyChanged(ArgumentyZmian.SymbolTowaruJakoKodKreskowy);
            }
        }



        ZapisStanuSubiektGt _ZapisStatusu;

        [DisplayName("Zapis statusu")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisStanuSubiektGt ZapisStatusu
        {
            get { return _ZapisStatusu; }
            set
            {
                if (object.Equals(_ZapisStatusu, value))
                    return;
                _ZapisStatusu = value;
                this.OnPropertyChanged(ArgumentyZmian.ZapisStatusu);
            }
        }

        ZapisDanychWysylkiSubiektGt _ZapisNumeruListu;

        [DisplayName("Zapis numeru listu")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public ZapisDanychWysylkiSubiektGt ZapisNumeruListu
        {
            get { return _ZapisNumeruListu; }
            set
            {
                if (object.Equals(_ZapisNumeruListu, value))
                    return;
                _ZapisNumeruListu = value;
                this.OnPropertyChanged(ArgumentyZmian.ZapisNumeruListu);
            }
        }


        UstawieniaSerweraSfery _SerwerSfery;

        [DisplayName("Serwer Sfery")]
        [TypeConverter(typeof(ExpandableObjectConverter))]
        public UstawieniaSerweraSfery SerwerSfery
        {
            get { return _SerwerSfery; }
            set
            {
                if (object.Equals(_SerwerSfery, value))
                    return;
                _SerwerSfery = value;
                this.OnPropertyChanged(ArgumentyZmian.SerwerSfery);
            }
        }

        /// <summary>
        /// Builds the default settings from a freshly constructed object. Both document filters
        /// start seven days back, and each gets one document type code: 16 for issues and 10 for
        /// receipts. Both position filters get kind ids 1 and 8. The method appends to lists inside
        /// the parameter objects created by the constructor, so it relies on those classes creating
        /// their lists. Each call returns a new, independent object.
        /// </summary>
        public static UstawieniaWydanSubiektGt GetDomyslne()
        {
            UstawieniaWydanSubiektGt p = new UstawieniaWydanSubiektGt();
            // DateTime.Today has no time part, so the lower bound is always midnight seven days
            // back, whatever the time of day when the defaults are built.
            p.ParametryPobieraniaDokumentowDoWydania.DataOd = DateTime.Today.AddDays(-7);
            p.ParametryPobieraniaDokumentowDoWydania.TypyDokumentow.Add(16);

            p.ParametryPobieraniaPozycji.IdRodzajuTowaru.AddRange(new int[] { 1, 8 });

            p.ParametryPobieraniaDokumentowDoPrzyjecia.DataOd = DateTime.Today.AddDays(-7);
            p.ParametryPobieraniaDokumentowDoPrzyjecia.TypyDokumentow.Add(10);

            p.ParametryPobieraniaPozycjiPrzyjecia.IdRodzajuTowaru.AddRange(new int[] { 1, 8 });
            return p;
        }

        /// <summary>
        /// Excluded from serialization so that subscribers, such as UI objects, are not written out
        /// and need not be serializable. After deserialization the field is null until someone
        /// subscribes again.
        /// </summary>
        [NonSerialized]
        PropertyChangedEventHandler PropertyChangedEvent;

        /// <summary>
        /// Explicit add and remove accessors route subscriptions into the field marked
        /// NonSerialized above.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add { PropertyChangedEvent += value; }
            remove { PropertyChangedEvent -= value; }
        }
        /// <summary>
        /// Copies the delegate to a local before the null check, so a handler removed on another
        /// thread between the check and the call cannot cause a null dereference. With no
        /// subscribers, including right after deserialization, it does nothing.
        /// </summary>
        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChangedEvent;
            if (handler != null)
                handler(this, eventArgs);
        }
    }
}
