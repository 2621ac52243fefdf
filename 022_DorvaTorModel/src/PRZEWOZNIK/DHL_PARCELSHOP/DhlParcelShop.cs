/*
 * Holds DHL parcel shop data and reads DHL parcel shop consignment lists, with their packages,
 * from the database. DhlParcelShop, GodzinyOtwarciaDhlParcelShop and UslugiDhlParcelShop are
 * change-notifying models: each setter ignores an equal value, otherwise stores it and raises
 * PropertyChanged through a handler field that is updated without locks and is not serialized.
 * HistoriaDhlParcelShop builds SQL text over DHL_PS_LIST left-joined to LIST and turns each
 * returned row into a ListDhlParcelShop numbered by its position. It then runs batched
 * DHL_PS_PACZKA queries for all found list IDs and gives each list the packages whose IdListu
 * matches its ID. All database access goes through the IHistoriaOgolna passed to the constructor.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Text;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP.ENUMS;
using DorvaTor.Model.UTILS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.COMON.ENUMS;
using DorvaTor.ModelSTD.UTILS;

namespace DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP
{
    /// <summary>
    /// Dane Dhl Parcel Shop dla klienta
    /// </summary>
    [Serializable]
    public class DhlParcelShop : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields. Every property setter below compares the new value with its field first,
        /// so PropertyChanged fires only on a real change.
        /// </summary>
        private AdresDhlParcelShop adres;
        private string opis;
        /// <summary>
        /// Coordinates are kept as text, so the setters compare them as strings: "52.1" and "52.10"
        /// count as different values and both raise a change.
        /// </summary>
        private string longitude;
        private string latitude;
        private string numerSap;
        private string nazwa;
        private GodzinyOtwarciaDhlParcelShop poniedzialek;
        private GodzinyOtwarciaDhlParcelShop wtorek;
        private GodzinyOtwarciaDhlParcelShop sroda;
        private GodzinyOtwarciaDhlParcelShop czwartek;
        private GodzinyOtwarciaDhlParcelShop piatek;
        private GodzinyOtwarciaDhlParcelShop sobota;
        private GodzinyOtwarciaDhlParcelShop niedziela;
        private bool czyCzynneWSwieta;
        /// <summary>
        /// Subscribers are left out of binary serialization, so a deserialized instance starts with
        /// this field null and no handlers until someone subscribes again.
        /// </summary>
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        public DhlParcelShop()
        {
            // Each sub-object is created up front, so Adres and the seven day properties are
            // non-null after construction. These assignments go through the setters, but no
            // handler can be attached yet, so no event reaches anyone.
            this.Adres = new AdresDhlParcelShop();
            // Later changes to a day object's Od or Do do not raise PropertyChanged on this shop.
            // Only assigning a different object to the property does, because no handler is
            // attached to the child's own event.
            this.Poniedzialek = new GodzinyOtwarciaDhlParcelShop();
            this.Wtorek = new GodzinyOtwarciaDhlParcelShop();
            this.Sroda = new GodzinyOtwarciaDhlParcelShop();
            this.Czwartek = new GodzinyOtwarciaDhlParcelShop();
            this.Piatek = new GodzinyOtwarciaDhlParcelShop();
            this.Sobota = new GodzinyOtwarciaDhlParcelShop();
            this.Niedziela = new GodzinyOtwarciaDhlParcelShop();
        }

        public AdresDhlParcelShop Adres
        {
            get { return this.adres; }
            set
            {
                // Equals(object, object) is true when both values are null or are the same
                // reference. Otherwise it defers to the type's Equals override, so whether an
                // equal copy counts as unchanged depends on AdresDhlParcelShop.
                if (Equals(this.adres, value))
                {
                    return;
                }
                this.adres = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Adres)));
            }
        }

        public string Opis
        {
            get { return this.opis; }
            set
            {
                // The comparison is ordinal, so values that differ only in case count as a change.
                // Null and "" also differ, so setting "" over null raises the event.
                if (string.Equals(this.opis, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.opis = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Opis)));
            }
        }

        public string Longitude
        {
            get { return this.longitude; }
            set
            {
                if (string.Equals(this.longitude, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.longitude = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Longitude)));
            }
        }

        public string Latitude
        {
            get { return this.latitude; }
            set
            {
                if (string.Equals(this.latitude, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.latitude = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Latitude)));
            }
        }

        public string NumerSap
        {
            get { return this.numerSap; }
            set
            {
                if (string.Equals(this.numerSap, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.numerSap = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(NumerSap)));
            }
        }

        public string Nazwa
        {
            get { return this.nazwa; }
            set
            {
                if (string.Equals(this.nazwa, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.nazwa = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Poniedzialek
        {
            get { return this.poniedzialek; }
            set
            {
                // GodzinyOtwarciaDhlParcelShop does not override Equals, so this is a reference
                // comparison. A new object with the same Od and Do still replaces the old one and
                // raises the event.
                if (Equals(this.poniedzialek, value))
                {
                    return;
                }
                this.poniedzialek = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Poniedzialek)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Wtorek
        {
            get { return this.wtorek; }
            set
            {
                if (Equals(this.wtorek, value))
                {
                    return;
                }
                this.wtorek = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wtorek)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Sroda
        {
            get { return this.sroda; }
            set
            {
                if (Equals(this.sroda, value))
                {
                    return;
                }
                this.sroda = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sroda)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Czwartek
        {
            get { return this.czwartek; }
            set
            {
                if (Equals(this.czwartek, value))
                {
                    return;
                }
                this.czwartek = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Czwartek)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Piatek
        {
            get { return this.piatek; }
            set
            {
                if (Equals(this.piatek, value))
                {
                    return;
                }
                this.piatek = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Piatek)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Sobota
        {
            get { return this.sobota; }
            set
            {
                if (Equals(this.sobota, value))
                {
                    return;
                }
                this.sobota = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Sobota)));
            }
        }

        public GodzinyOtwarciaDhlParcelShop Niedziela
        {
            get { return this.niedziela; }
            set
            {
                if (Equals(this.niedziela, value))
                {
                    return;
                }
                this.niedziela = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Niedziela)));
            }
        }

        public bool CzyCzynneWSwieta
        {
            get { return this.czyCzynneWSwieta; }
            set
            {
                if (this.czyCzynneWSwieta == value)
                {
                    return;
                }
                this.czyCzynneWSwieta = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyCzynneWSwieta)));
            }
        }

        /// <summary>
        /// Custom accessors keep subscription free of locks. Each attempt builds a new combined
        /// delegate from a snapshot and stores it only if the field still holds that snapshot.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                // This is the first snapshot. If value is null, Delegate.Combine returns the
                // snapshot itself and the exchange succeeds with no effect.
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    var numerb = (PropertyChangedEventHandler)Delegate.Combine(numera, value);
                    // CompareExchange returns what was in the field. If another thread changed the
                    // field after the snapshot was taken, the returned delegate differs from
                    // numera and the loop retries with it, so neither thread's change is lost.
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!ReferenceEquals(propertyChangedEventHandler, numera));
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    // Delegate.Remove drops the last matching occurrence of value. Removing a
                    // handler that was never added leaves the delegate unchanged, and removing the
                    // only handler sets the field to null.
                    var numerb = (PropertyChangedEventHandler)Delegate.Remove(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!ReferenceEquals(propertyChangedEventHandler, numera));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // The field is read once into a local, so an unsubscribe on another thread between the
            // null check and Invoke cannot cause a NullReferenceException. Handlers run
            // synchronously on the thread that called the setter.
            var propertyChanged = this.propertyChangedHandler;
            propertyChanged?.Invoke(this, eventArgs);
        }
    }

    /// <summary>
    /// Opening hours for one weekday, held as two free-form strings. Nothing here checks their
    /// format or that Od comes before Do.
    /// </summary>
    [Serializable]
    public class GodzinyOtwarciaDhlParcelShop : INotifyPropertyChanged
    {
        private string godzinaOd;
        private string godzinaDo;
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        /// <summary>
        /// Od and Do start as null.
        /// </summary>
        public GodzinyOtwarciaDhlParcelShop()
        {
        }

        public string Od
        {
            get { return this.godzinaOd; }
            set
            {
                if (string.Equals(this.godzinaOd, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.godzinaOd = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Od)));
            }
        }

        public string Do
        {
            get { return this.godzinaDo; }
            set
            {
                if (string.Equals(this.godzinaDo, value, StringComparison.Ordinal))
                {
                    return;
                }
                this.godzinaDo = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Do)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    var numerb = (PropertyChangedEventHandler)Delegate.Combine(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!ReferenceEquals(propertyChangedEventHandler, numera));
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    var numerb = (PropertyChangedEventHandler)Delegate.Remove(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!ReferenceEquals(propertyChangedEventHandler, numera));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = this.propertyChangedHandler;
            propertyChanged?.Invoke(this, eventArgs);
        }
    }

    /// <summary>
    /// Holds one bool option, Preawizacja, using the same notify-on-change pattern as the classes
    /// above.
    /// </summary>
    [Serializable]
    public class UslugiDhlParcelShop : INotifyPropertyChanged
    {
        private bool preawizacja;
        [NonSerialized]
        private PropertyChangedEventHandler propertyChangedHandler;

        public UslugiDhlParcelShop()
        {
        }

        public bool Preawizacja
        {
            get { return this.preawizacja; }
            set
            {
                if (this.preawizacja == value)
                {
                    return;
                }
                this.preawizacja = value;
                this.OnPropertyChanged(new PropertyChangedEventArgs(nameof(Preawizacja)));
            }
        }

        public event PropertyChangedEventHandler PropertyChanged
        {
            add
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    var numerb = (PropertyChangedEventHandler)Delegate.Combine(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!ReferenceEquals(propertyChangedEventHandler, numera));
            }
            remove
            {
                PropertyChangedEventHandler propertyChangedEventHandler = this.propertyChangedHandler;
                PropertyChangedEventHandler numera;
                do
                {
                    numera = propertyChangedEventHandler;
                    var numerb = (PropertyChangedEventHandler)Delegate.Remove(numera, value);
                    propertyChangedEventHandler =
                        System.Threading.Interlocked.CompareExchange(ref this.propertyChangedHandler, numerb, numera);
                } while (!ReferenceEquals(propertyChangedEventHandler, numera));
            }
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            var propertyChanged = this.propertyChangedHandler;
            propertyChanged?.Invoke(this, eventArgs);
        }
    }

    /// <summary>
    /// Model do pobierania potrzenych danych
    /// </summary>
    public class HistoriaDhlParcelShop
    {
        /// <summary>
        /// Ustawia polacznie z baza oraz podstawowe informacje
        /// </summary>
        /// <param name="historia">interfejs zawierający dane połączenia</param>
        public HistoriaDhlParcelShop(IHistoriaOgolna historia)
        {
            this.HistoriaOgolna = historia;
            // The connection state is copied once, here. Later changes to
            // HistoriaOgolna.CzyPolaczeniePrawidlowe are not reflected in this property, and a
            // null historia throws a NullReferenceException on this line.
            this.CzyPolaczeniePrawidlowe = this.HistoriaOgolna.CzyPolaczeniePrawidlowe;
        }

        /// <summary>
        /// The setter is private, so only the constructor assigns this property.
        /// </summary>
        public bool CzyPolaczeniePrawidlowe { get; private set; }

        public readonly IHistoriaOgolna HistoriaOgolna;

        /// <summary>
        /// Pobiera dany list z przypisanymi paczkami
        /// </summary>
        public ListDhlParcelShop GetList(int idListu)
        {
            // Passing MinValue as dataOd and dataDo adds no date bounds, so rows whose
            // DATA_EKSPORTU is NULL are found as well.
            List<ListDhlParcelShop> listy = this.GetListy(idListu, false, true, DateTime.MinValue, DateTime.MinValue,
                String.Empty);

            // Only the first row in the query's descending order is returned. Null means no active
            // list has that ID.
            return listy.Any() ? listy[0] : null;
        }

        /// <summary>
        /// Pobiera aktywne listy w systemie wraz z przypisanymi paczkami
        /// </summary>
        public List<ListDhlParcelShop> GetListy(int idListu, bool czyDoWydania, bool czyWszystkie, DateTime dataOd,
            DateTime dataDo, string guidKonta)
        {
            List<ListDhlParcelShop> listy = new List<ListDhlParcelShop>();
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(this.GetDhlSelect());
            // Only rows whose joined LIST row has AKTYWNY '1' are kept. Because this filter is on
            // the outer-joined table, DHL_PS_LIST rows with no matching LIST row are excluded as
            // well.
            sb.AppendLine(" WHERE l.AKTYWNY = '1'");

            // When czyDoWydania is set, the query is narrowed to lists whose status symbol equals
            // StatusAplikacji.PP_PLP as string.Format renders it.
            if (czyDoWydania)
            {
                sb.AppendLine(string.Format(" AND l.SYMBOL_STATUSU = '{0}' ", StatusAplikacji.PP_PLP));
            }

            // An idListu of 0 or less means no ID filter, so GetListy(0, ...) returns every list
            // that passes the other filters.
            if (idListu > 0)
            {
                sb.AppendLine(string.Format(" AND fl.ID = {0} ", idListu));
            }

            if (dataOd > DateTime.MinValue)
            {
                // Only the date part of dataOd is used. Its time is replaced by 00:00:00, so the
                // range starts at midnight of that day and is written as month/day/year.
                sb.AppendLine(string.Format(" AND l.DATA_EKSPORTU >= '{0}/{1}/{2} 00:00:00'", dataOd.Month, dataOd.Day, dataOd.Year));
            }

            if (dataDo > DateTime.MinValue)
            {
                // For example, a dataDo on day 5 of month 3 produces '3/5/<year> 23:59:59', so
                // rows up to the last whole second of that day match. A stored time later than
                // 23:59:59 within that second falls outside the range.
                sb.AppendLine(string.Format(" AND l.DATA_EKSPORTU <= '{0}/{1}/{2} 23:59:59'", dataDo.Month, dataDo.Day, dataDo.Year));
            }

            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                // new Guid throws FormatException for text that is not a GUID. Format "N" gives 32
                // hex digits with no hyphens, which are then uppercased, and the column is
                // compared with that exact text.
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }

            // Sorts in descending order by the first column of the select list, which is the first
            // DHL_PS_LIST column produced by fl.*.
            sb.AppendLine(" ORDER BY 1 desc ");

            // The query runs through the shared connection. A null result is treated below the
            // same as zero rows.
            DataTable listyDt = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());

            if (listyDt != null && listyDt.Rows.Count > 0)
            {
                for (int i = 0; i < listyDt.Rows.Count; i++)
                {
                    // LP is the 1-based position in the sorted result and is not read from the
                    // database; for example, the third row gets LP = 3.
                    ListDhlParcelShop list = new ListDhlParcelShop
                    {
                        LP = (i+1)
                    };
                    // Each row is converted using the connection's culture and date format, and
                    // the same row is then passed to UzupelnijDanezList for the same list object.
                    list.Konwertuj(listyDt.Rows[i], this.HistoriaOgolna.Kultura, this.HistoriaOgolna.FORMAT_DATY);
                    this.HistoriaOgolna.UzupelnijDanezList(list, listyDt.Rows[i]);

                    listy.Add(list);
                }

                // Packages are loaded once for all found lists after the loop, not with one query
                // per list.
                this.GetPaczki(listy);
            }
            else
            {
                // Callers always get a non-null list. A null DataTable and an empty one both
                // produce an empty list.
                listy = new List<ListDhlParcelShop>();
            }

            return listy;
        }

        /// <summary>
        /// This overload filters on fl.DATA_ODBIORU for one whole day instead of on export date or
        /// list ID. It applies no status filter.
        /// </summary>
        public List<ListDhlParcelShop> GetListy(DateTime dataOdbioru, string guidKonta)
        {
            List<ListDhlParcelShop> listy = new List<ListDhlParcelShop>();
            StringBuilder sb = new StringBuilder();

            sb.AppendLine(this.GetDhlSelect());
            sb.AppendLine(" WHERE l.AKTYWNY = '1'");
            // Both bounds use the same dataOdbioru, so the range runs from 00:00:00 to 23:59:59 of
            // that single day and its time of day is ignored.
            sb.AppendLine(string.Format(" AND fl.DATA_ODBIORU >= '{0}/{1}/{2} 00:00:00'", dataOdbioru.Month, dataOdbioru.Day, dataOdbioru.Year));
            sb.AppendLine(string.Format(" AND fl.DATA_ODBIORU <= '{0}/{1}/{2} 23:59:59'", dataOdbioru.Month, dataOdbioru.Day, dataOdbioru.Year));

            if (!string.IsNullOrWhiteSpace(guidKonta))
            {
                sb.AppendLine(" AND l.GUID_KONTA = '" + new Guid(guidKonta).ToString("N").ToUpper() + "'");
            }

            sb.AppendLine(" ORDER BY 1 desc ");

            DataTable listyDt = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());

            if (listyDt != null && listyDt.Rows.Count > 0)
            {
                for (int i = 0; i < listyDt.Rows.Count; i++)
                {
                    ListDhlParcelShop list = new ListDhlParcelShop
                    {
                        LP = (i+1)
                    };
                    list.Konwertuj(listyDt.Rows[i], this.HistoriaOgolna.Kultura, this.HistoriaOgolna.FORMAT_DATY);
                    this.HistoriaOgolna.UzupelnijDanezList(list, listyDt.Rows[i]);

                    listy.Add(list);
                }

                this.GetPaczki(listy);
            }
            else
            {
                listy = new List<ListDhlParcelShop>();
            }

            return listy;
        }

        /// <summary>
        /// fl.* comes first, so the callers' ORDER BY 1 sorts on a DHL_PS_LIST column. SelectZList
        /// must return column text that can follow "fl.*, ".
        /// </summary>
        private string GetDhlSelect()
        {
            StringBuilder sb = new StringBuilder();
            sb.AppendLine("SELECT fl.*, ");
            sb.AppendLine(this.HistoriaOgolna.SelectZList());
            sb.AppendLine(" FROM DHL_PS_LIST fl ");
            sb.AppendLine(" LEFT OUTER JOIN LIST l ON fl.ID = l.ID ");

            return sb.ToString();
        }

        /// <summary>
        /// Pobiera podpaczki do danego listu
        /// </summary>
        public List<PodpaczkaDhlParcelShop> GetPaczki(int idListu)
        {
            // Wraps one ID so that the batched overload runs the query. The packages are returned
            // without being attached to any list.
            List<int> identyfikatory = new List<int>();
            identyfikatory.Add(idListu);

            return this.GetPaczki(identyfikatory);
        }

        /// <summary>
        /// Pobiera podpaczki i przypisuje je do podanych listów
        /// </summary>
        public void GetPaczki(List<ListDhlParcelShop> listyBezPaczek)
        {
            // An empty input list gives no IDs and therefore no packages; each list is then
            // assigned an empty package list.
            List<int> idListow = listyBezPaczek.Select(lp => lp.ID).ToList();
            List<PodpaczkaDhlParcelShop> paczki = this.GetPaczki(idListow);

            PrzypiszPaczkiDoListow(listyBezPaczek, paczki);
        }

        /// <summary>
        /// Pobiera z bazy wszystkie paczki, ktore mają dane identyfikatory listow
        /// </summary>
        public List<PodpaczkaDhlParcelShop> GetPaczki(List<int> idListow)
        {
            List<PodpaczkaDhlParcelShop> paczki = new List<PodpaczkaDhlParcelShop>();

            // IDs are split into groups of at most 500, with one IN query per group. Results from
            // all groups are collected in the single paczki list.
            int maxIdListowWklauzuliIN = 500;

            // The float cast keeps the fraction that integer division would drop. For example,
            // 1201 IDs give 1201 / 500 = 2.402, and three groups cover them, holding 500, 500 and
            // 201 IDs.
            int ileIteracji = ((float)idListow.Count / maxIdListowWklauzuliIN).WGoreDoCalkowitej();

            for (int numerIteracji = 0; numerIteracji < ileIteracji; numerIteracji++)
            {
                List<int> idListowGrupy = new List<int>();

                for (int i = 0; i < maxIdListowWklauzuliIN; i++)
                {
                    int index = numerIteracji*maxIdListowWklauzuliIN + i;

                    // The last group stops when index reaches Count, so a group shorter than 500
                    // is sent as it is. With 1201 IDs, the third group takes indexes 1000 to 1200.
                    if (index == idListow.Count)
                        break;

                    idListowGrupy.Add(idListow[index]);
                }

                StringBuilder sb = new StringBuilder();
 
                // Laczenie.ZlaczKlauzuleIN builds the text between the parentheses from the
                // group's IDs.
                sb.AppendLine("SELECT * FROM DHL_PS_PACZKA WHERE LIST_ID IN(" + Laczenie.ZlaczKlauzuleIN(idListowGrupy) + ")"); 

                DataTable dt = this.HistoriaOgolna.Baza.UruchomQuery(sb.ToString());

                if (dt != null && dt.Rows.Count > 0)
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        // Each row becomes one package object. A NULL in one of the numeric
                        // columns makes Konwertuj throw, which ends the whole load.
                        PodpaczkaDhlParcelShop pacz = PodpaczkaDhlParcelShop.Konwertuj(dr);
                        paczki.Add(pacz);
                    }
                }
            }
            return paczki;
        }

        public static void PrzypiszPaczkiDoListow(List<ListDhlParcelShop> listy, List<PodpaczkaDhlParcelShop> paczki)
        {
            foreach (var list in listy)
            {
                // Packages are matched by IdListu against list.ID, scanning the whole package list
                // for every list. Packages matching none of the given lists are not attached
                // anywhere, and a list with no packages receives an empty list.
                var paczkiZListu = paczki.Where(pac => pac.IdListu == list.ID).ToList();
                list.SetPaczki(paczkiZListu);
            }
        }
    }
}
