/*
 * Defines serializable data objects for a form read over a REST-style model, its nested order
 * status, and shipment records with their add results. FormularzPozakupowyAllegroRest and
 * StatusZamowienia share the same notify-on-real-change setter pattern and lock-free event
 * subscription, with the event field kept out of serialization. A change inside a nested
 * StatusZamowienia is raised by that object alone, never by the form that holds it. The shipment
 * classes are plain property bags without notification. InfoODodanejPrzesylceAllegroRest adds
 * lists that sort shipment numbers into added and rejected groups, and it builds a readable report
 * of the rejected ones.
 */
using DorvaTor.Model.ALLEGRO.ENUMS;
using DorvaTor.ModelSTD.ALLEGRO.ENUMS;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace DorvaTor.Model.ALLEGRO.MODEL
{
	/// <summary>
	/// Same pattern as the non-REST form, but the identifier is a string and the amounts are
	/// KwotaAllegro objects compared by object.Equals, not doubles compared with ==.
	/// </summary>
	[Serializable]
	public class FormularzPozakupowyAllegroRest : System.ComponentModel.INotifyPropertyChanged
    {
        string id;

        KupujacyAllegro kupujacy;

        StatusFormularzaEnum status;
        List<LiniaFormularzaAllegro> pozycje;
        KwotaAllegro sumaDoZaplaty;
        string wiadomoscOdKupujacego;
        ReferencjaPlatnosciAllegro platnosc;
        AdresAllegroRest adresKupujacego;
        string idSposobuDostawy;
        string nazwaSposobuDostawy;
        PunktOdbioruAllegro punktOdbioru;
        KwotaAllegro kosztDostawy;
        bool czyZakupSmart;
        bool czyWystawicFakture;
        DaneDoFakturyAllegro daneDoFaktury;
        DateTime dataAktualizacjiAllegro;
        /// <summary>
        /// Not set by the constructor, so it stays null until assigned. Code reading
        /// StatusZamowienia.Status must handle a null parent object.
        /// </summary>
        StatusZamowienia statusZamowienia;

        /// <summary>
        /// Only Pozycje gets an empty list. Kupujacy, Platnosc, the address, the pickup point, both
        /// amounts and the invoice data all start as null.
        /// </summary>
        public FormularzPozakupowyAllegroRest()
        {
            Pozycje = new List<LiniaFormularzaAllegro>();
        }

        public string Id
        {
            get { return id; }
            set
            {
                if (string.Equals(id, value, StringComparison.Ordinal)) return;
                id = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Id)));
            }
        }

        public KupujacyAllegro Kupujacy
        {
            get { return kupujacy; }
            set
            {
                // object.Equals treats two nulls as equal and otherwise uses KupujacyAllegro's own
                // Equals. The same holds for every reference-typed setter below.
                if (object.Equals(kupujacy, value)) return;
                kupujacy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Kupujacy)));
            }
        }

        public StatusFormularzaEnum Status
        {
            get { return status; }
            set
            {
                if (status == value) return;
                status = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public List<LiniaFormularzaAllegro> Pozycje
        {
            get { return pozycje; }
            set
            {
                if (object.Equals(pozycje, value)) return;
                pozycje = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Pozycje)));
            }
        }

        public KwotaAllegro SumaDoZaplaty
        {
            get { return sumaDoZaplaty; }
            set
            {
                // Whether two separate KwotaAllegro instances holding the same amount count as
                // equal depends on KwotaAllegro's own Equals. Without an override, assigning a new
                // but identical amount raises the event.
                if (object.Equals(sumaDoZaplaty, value)) return;
                sumaDoZaplaty = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(SumaDoZaplaty)));
            }
        }

        public string WiadomoscOdKupujacego
        {
            get { return wiadomoscOdKupujacego; }
            set
            {
                if (string.Equals(wiadomoscOdKupujacego, value, StringComparison.Ordinal)) return;
                wiadomoscOdKupujacego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(WiadomoscOdKupujacego)));
            }
        }

        public ReferencjaPlatnosciAllegro Platnosc
        {
            get { return platnosc; }
            set
            {
                if (object.Equals(platnosc, value)) return;
                platnosc = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Platnosc)));
            }
        }

        public AdresAllegroRest AdresKupujacego
        {
            get { return adresKupujacego; }
            set
            {
                if (object.Equals(adresKupujacego, value)) return;
                adresKupujacego = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(AdresKupujacego)));
            }
        }

        public string IdSposobuDostawy
        {
            get { return idSposobuDostawy; }
            set
            {
                if (string.Equals(idSposobuDostawy, value, StringComparison.Ordinal)) return;
                idSposobuDostawy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(IdSposobuDostawy)));
            }
        }

        public string NazwaSposobuDostawy
        {
            get { return nazwaSposobuDostawy; }
            set
            {
                if (string.Equals(nazwaSposobuDostawy, value, StringComparison.Ordinal)) return;
                nazwaSposobuDostawy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(NazwaSposobuDostawy)));
            }
        }

        public PunktOdbioruAllegro PunktOdbioru
        {
            get { return punktOdbioru; }
            set
            {
                if (object.Equals(punktOdbioru, value)) return;
                punktOdbioru = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(PunktOdbioru)));
            }
        }

        public KwotaAllegro KosztDostawy
        {
            get { return kosztDostawy; }
            set
            {
                if (object.Equals(kosztDostawy, value)) return;
                kosztDostawy = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(KosztDostawy)));
            }
        }

        public bool CzyZakupSmart
        {
            get { return czyZakupSmart; }
            set
            {
                if (czyZakupSmart == value) return;
                czyZakupSmart = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(CzyZakupSmart)));
            }
        }

        public bool CzyWystawicFakture
        {
            get { return czyWystawicFakture; }
            set
            {
                if (czyWystawicFakture == value) return;
                czyWystawicFakture = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(CzyWystawicFakture)));
            }
        }

        public DaneDoFakturyAllegro DaneDoFaktury
        {
            get { return daneDoFaktury; }
            set
            {
                if (object.Equals(daneDoFaktury, value)) return;
                daneDoFaktury = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DaneDoFaktury)));
            }
        }

        public DateTime DataAktualizacjiAllegro
        {
            get { return dataAktualizacjiAllegro; }
            set
            {
                // Ticks-only comparison: an update that changes just the DateTimeKind is ignored,
                // and the old Kind is kept.
                if (DateTime.Equals(dataAktualizacjiAllegro, value)) return;
                dataAktualizacjiAllegro = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(DataAktualizacjiAllegro)));
            }
        }

        public StatusZamowienia StatusZamowienia
        {
            get { return statusZamowienia; }
            set
            {
                // StatusZamowienia, shown below, does not override Equals, so this is reference
                // equality. A new instance with the same Status and StatusWysylki still counts as
                // a change, and editing the existing instance raises nothing here.
                if (object.Equals(statusZamowienia, value)) return;
                statusZamowienia = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(StatusZamowienia)));
            }
        }

        #region INotifyPropertyChanged
        /// <summary>
        /// The delegate field is not serialized, so listeners must resubscribe after
        /// deserialization.
        /// </summary>
        [field: NonSerialized]
        private event System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// For data bindings.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            // Retries until no other thread has replaced the delegate between the read and the
            // CompareExchange, so concurrent subscriptions are never lost.
            add
            {
                var wasValue = propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler change;
                do
                {
                    change = wasValue;
                    System.ComponentModel.PropertyChangedEventHandler newValue = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(change, value);
                    wasValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, change);
                }
                while (wasValue != change);
            }
            remove
            {
                var wasValue = propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler change;
                do
                {
                    change = wasValue;
                    System.ComponentModel.PropertyChangedEventHandler newValue = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(change, value);
                    wasValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, change);
                }
                while (wasValue != change);
            }
        }
        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        /// <param name="eventArgs">Event data.</param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            // The local copy guards against a concurrent unsubscribe nulling the field between the
            // null check and the invocation.
            System.ComponentModel.PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion

    }

    /// <summary>
    /// A small serializable pair of enums with its own change notification. A parent holding it is
    /// not told when these values change.
    /// </summary>
    [Serializable]
    public class StatusZamowienia : System.ComponentModel.INotifyPropertyChanged
    {
        StatusZamowieniaEnum status;
        StatusWysylkiEnum statusWysylki;

        public StatusZamowienia()
        {
            // Both values are forced to Brak in the constructor, going through the setters. The
            // guard skips the store when the field already holds Brak, and no listener can be
            // attached yet.
            Status = StatusZamowieniaEnum.Brak;
            StatusWysylki = StatusWysylkiEnum.Brak;
        }

        /// <summary>
        /// Status zamówienia wygenerowane od pozostałych transakcji i powiązań.
        /// O ile pozostałe propertisy dodawać tylko w razie potrzeby, tak ten ma BYĆ w każdej klasie wrapującej transakcję
        /// </summary>
        public StatusZamowieniaEnum Status
        {
            get { return status; }
            set
            {
                if (status == value) return;
                status = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(Status)));
            }
        }

        public StatusWysylkiEnum StatusWysylki
        {
            get { return statusWysylki; }
            set
            {
                if (statusWysylki == value) return;
                statusWysylki = value;
                OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(StatusWysylki)));
            }
        }

        #region INotifyPropertyChanged
        [field: NonSerialized]
        private event System.ComponentModel.PropertyChangedEventHandler propertyChanged;
        /// <summary>
        /// For data bindings.
        /// </summary>
        public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                var wasValue = propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler change;
                do
                {
                    change = wasValue;
                    System.ComponentModel.PropertyChangedEventHandler newValue = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Combine(change, value);
                    wasValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, change);
                }
                while (wasValue != change);
            }
            remove
            {
                var wasValue = propertyChanged;
                System.ComponentModel.PropertyChangedEventHandler change;
                do
                {
                    change = wasValue;
                    System.ComponentModel.PropertyChangedEventHandler newValue = (System.ComponentModel.PropertyChangedEventHandler)System.Delegate.Remove(change, value);
                    wasValue = System.Threading.Interlocked.CompareExchange(ref propertyChanged, newValue, change);
                }
                while (wasValue != change);
            }
        }
        /// <summary>
        /// Notifies clients that a property value has changed.
        /// </summary>
        /// <param name="eventArgs">Event data.</param>
        protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
        {
            System.ComponentModel.PropertyChangedEventHandler handler = propertyChanged;
            if (handler != null)
            {
                handler(this, eventArgs);
            }
        }
        #endregion
    }
    
    /// <summary>
    /// Adds add-result data to a shipment record. The constructor leaves Id null and DataUtworzenia
    /// at DateTime.MinValue, and no member raises change notifications.
    /// </summary>
    [Serializable]
    public class InfoODodanejPrzesylceAllegroRest : InfoOPrzesylceAllegroRest
    {
        /// <summary>
        /// The base constructor has already run and created IdentyfikatoryZamowien, so the
        /// assignment here only replaces it with another empty list. All four lists are non-null
        /// after construction.
        /// </summary>
        public InfoODodanejPrzesylceAllegroRest()
        {
            IdentyfikatoryZamowien = new List<string>();
            Dodane = new List<string>();
            NieDodaneBledyNumer = new List<string>();
            NieDodaneNiepasujeDoOperatora = new List<string>();
        }

        /// <summary>
        /// Identyfikator receptury
        /// </summary>
        public string Id { get; set; }

        public DateTime DataUtworzenia { get; set; }

        /// <summary>
        /// Lista identyfikatorów dodanych przesyłek
        /// </summary>
        public List<string> Dodane { get; set; }

        /// <summary>
        /// Lista przesyłek, która nie została dodana z powodu błędnego numeru
        /// </summary>
        public List<string> NieDodaneBledyNumer { get; set; }

        /// <summary>
        /// Lista przesyłek, która nie została dodana, ponieważ ich numer nie pasuje do poziomu walidacji (InPostSmartechPlus, PocztaPolskaSmartSC5, PocztaPolska)
        /// </summary>
        public List<string> NieDodaneNiepasujeDoOperatora { get; set; }

        /// <summary>
        /// Builds one block per non-empty rejection list: a header line, then one "- " line per
        /// number, each ended with Environment.NewLine. Example: NieDodaneBledyNumer = {"A1"} and
        /// NieDodaneNiepasujeDoOperatora = {"B2","B3"} give the first header, then "- A1", then the
        /// second header, then "- B2" and "- B3", five lines in all.
        /// </summary>
        public string GetListaNiedodanych()
        {
            StringBuilder bledy = new StringBuilder();
            // Enumerable.Any throws ArgumentNullException if a caller has set either list to null
            // through its public setter.
            if (NieDodaneBledyNumer.Any())
            {
                bledy.AppendLine("Nie dodane z powodu błędnego lub pustego identyfikatora operatora przesyłki:");
                foreach (string numerPrzesylki in NieDodaneBledyNumer)
                {
                    bledy.AppendLine("- " + numerPrzesylki);
                }
            }
            if (NieDodaneNiepasujeDoOperatora.Any())
            {
                bledy.AppendLine("Nie dodane z powodu błędnego, pustego lub niepasującego do wskazanego operatora identyfikatora przesyłki.");
                foreach (string numerPrzesylki in NieDodaneNiepasujeDoOperatora)
                {
                    bledy.AppendLine("- " + numerPrzesylki);
                }
            }
            // When both lists are empty, nothing was appended and the result is an empty string.
            return bledy.ToString();
        }

        /// <summary>
        /// Returns true exactly when GetListaNiedodanych would return non-empty text. Dodane is not
        /// consulted, so a result with no additions but no rejections reports no errors.
        /// </summary>
        public bool CzySaBledy()
        {
            if (NieDodaneBledyNumer.Any() || NieDodaneNiepasujeDoOperatora.Any())
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// A plain serializable record: the empty constructor leaves every property null or, for
    /// Operator, at the enum's default value. Nothing is validated or notified.
    /// </summary>
    [Serializable]
    public class InfoOPrzesylceAllegro
    {
        public InfoOPrzesylceAllegro()
        {
        }

        public string Numer { get; set; }
        public OperatorPrzesylkiAllegro Operator { get; set; }
        public string NazwaInnegoOperatora { get; set; }
        public string Status { get; set; }
    }

    /// <summary>
    /// Unlike InfoOPrzesylceAllegro, this class initializes IdentyfikatoryZamowien to an empty
    /// list, so callers can add to it at once, while Numer and NazwaInnegoOperatora start null.
    /// </summary>
    [Serializable]
    public class InfoOPrzesylceAllegroRest
    {
        public InfoOPrzesylceAllegroRest()
        {
            IdentyfikatoryZamowien = new List<string>();
        }

        public string Numer { get; set; }
        public OperatorPrzesylkiAllegroRest Operator { get; set; }
        public string NazwaInnegoOperatora { get; set; }
        public List<string> IdentyfikatoryZamowien { get; set; }
    }
}
