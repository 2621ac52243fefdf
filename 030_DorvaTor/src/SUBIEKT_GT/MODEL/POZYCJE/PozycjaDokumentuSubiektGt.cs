/*
 * Models one line item of a Subiekt GT trade document. It links the line to a sales document and a
 * warehouse document, and holds its quantities and units, the goods' data, the features list and
 * custom field containers. Every settable property raises PropertyChanged through
 * NotifacjaZmianyWłasnościPozycji, and only when the stored value actually changes.
 * RozbijNaSkladniki turns a set line into component lines scaled by IloscMagazynowa, and
 * PrzeliczNaJednostkiMagazynowe moves a line onto warehouse quantity and unit. GetWartoscAtrybutu
 * maps an attribute kind to one of these values, and Clone copies the object through
 * serialization.
 */
using DorvaTor.Model.COMON;
using DorvaTor.ModelSTD.ATRYBUTY;
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.INTERFEJSY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY;
using DorvaTor.SUBIEKT_GT.MODEL.ATRYBUTY.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.TOWAR;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.MODEL.POZYCJE
{
    /// <summary>
    /// The class must stay Serializable because Clone copies it through serialization; any new
    /// field must therefore be serializable too, or be marked NonSerialized like the event.
    /// </summary>
    [Serializable]
    public class PozycjaDokumentuSubiektGt : ICloneable, IZrodloAtrybutu, INotifyPropertyChanged
    {
        #region WŁASNOŚCI POZYCJI KMPLETUJĄCEJ

        private int idPozycji;

        /// <summary>
        /// IdPozycji
        /// </summary>
        public int IdPozycji
        {
            get
            {
                return idPozycji;
            }
            set
            {
                // This early return is the pattern used by every setter here: an unchanged value
                // raises no PropertyChanged, so two-way bindings do not loop and listeners see no
                // empty notifications.
                if (idPozycji == value)
                    return;

                idPozycji = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(IdPozycji)));
            }
        }

        private int idDokumentuHandlowego;
        /// <summary>
        /// Id dokumentu sprzedaży w którym akceptuje skład towaru
        /// </summary>
        public int IdDokumentuHandlowego
        {
            get
            {
                return idDokumentuHandlowego;
            }
            set
            {
                if (idDokumentuHandlowego == value)
                    return;

                idDokumentuHandlowego = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(IdDokumentuHandlowego)));
            }
        }

        private int lpPozycjiNaDokHandlowego;
        /// <summary>
        /// Lp pozycji na dok. sprzedazy w którym towar akceptuje skład towaru
        /// </summary>
        public int LpPozycjiNaDokHandlowego
        {
            get
            {
                return lpPozycjiNaDokHandlowego;
            }
            set
            {
                if (lpPozycjiNaDokHandlowego == value)
                    return;

                lpPozycjiNaDokHandlowego = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(LpPozycjiNaDokHandlowego)));
            }
        }



        private int idDokumentuMagazynowego;



        /// <summary>
        /// Id dokumentu magazynowego w którym pojawi się składnik
        /// </summary>
        public int IdDokumentuMagazynowego
        {
            get
            {
                return idDokumentuMagazynowego;
            }
            set
            {
                if (idDokumentuMagazynowego == value)
                    return;

                idDokumentuMagazynowego = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(IdDokumentuMagazynowego)));
            }
        }

        private int lpPozycjiNaDokMagazynowym;


        /// <summary>
        /// Lp pozycji na dok. magazynowym składnika 
        /// </summary>
        public int LpPozycjiNaDokMagazynowym
        {
            get
            {
                return lpPozycjiNaDokMagazynowym;
            }
            set
            {
                if (lpPozycjiNaDokMagazynowym == value)
                    return;

                lpPozycjiNaDokMagazynowym = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(LpPozycjiNaDokMagazynowym)));
            }
        }


        /// <summary>
        /// Quantity in the line's own unit; PrzeliczNaJednostkiMagazynowe pairs this with
        /// JednostkaMiaryPozycji, while IloscMagazynowa goes with JednostkaMiaryTowaru.
        /// </summary>
        private decimal ilosc;

        /// <summary>
        /// Ilość pozycji składnika
        /// </summary>
        public decimal Ilosc
        {
            get
            {
                return ilosc;
            }
            set
            {
                // decimal.Equals compares numeric value, not scale, so setting 1.00m when 1.0m is
                // stored returns here; no event fires and the old scale is kept.
                if (decimal.Equals(ilosc, value))
                    return;

                ilosc = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(Ilosc)));
            }
        }

        /// <summary>
        /// Quantity in warehouse units; RozbijNaSkladniki multiplies this value (not Ilosc) by each
        /// component's quantity.
        /// </summary>
        private decimal iloscMagazynowa;

        /// <summary>
        /// Ilosc magazynowa
        /// </summary>
        public decimal IloscMagazynowa
        {
            get
            {
                return iloscMagazynowa;
            }
            set
            {
                if (decimal.Equals(iloscMagazynowa, value))
                    return;

                iloscMagazynowa = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(IloscMagazynowa)));
            }
        }
        #endregion

        #region WŁASNOŚCI POZYCJI

        private string jednostkaMiaryPozycji;

        /// <summary>
        /// Jednostka miary pozycji
        /// </summary>
        public string JednostkaMiaryPozycji
        {
            get
            {
                return jednostkaMiaryPozycji;
            }
            set
            {
                // Ordinal comparison is case-sensitive, so changing "szt" to "SZT" counts as a
                // change and notifies; null compared with null is equal and returns here.
                if (string.Equals(jednostkaMiaryPozycji, value, StringComparison.Ordinal))
                    return;

                jednostkaMiaryPozycji = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(JednostkaMiaryPozycji)));
            }
        }

        private string opisPozycjiWartosc;

        /// <summary>
        /// Opis Pozycji - w przypadku SD opis towaru, po nadpisaniu dostępny w kolumnie "opis na wydruku w druku pokrewnym
        /// </summary>
        public string opisPozycji
        {
            get
            {
                return opisPozycjiWartosc;
            }
            set
            {
                // The event carries the name "opisPozycji" with a lowercase first letter, so
                // listeners that filter on PropertyName must match that exact casing.
                if (string.Equals(opisPozycjiWartosc, value, StringComparison.Ordinal))
                    return;

                opisPozycjiWartosc = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(opisPozycji)));
            }
        }

        #endregion

        #region WŁASNOŚCI TOWARU

        private int idTowaru;

        /// <summary>
        /// Id towaru
        /// </summary>
        public int IdTowaru
        {
            get
            {
                return idTowaru;
            }
            set
            {
                if (idTowaru == value)
                    return;

                idTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(IdTowaru)));
            }
        }

        private string symbolTowaru;

        /// <summary>
        /// Symbol towaru
        /// </summary>
        public string SymbolTowaru
        {
            get
            {
                return symbolTowaru;
            }
            set
            {
                if (string.Equals(symbolTowaru, value, StringComparison.Ordinal))
                    return;

                symbolTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(SymbolTowaru)));
            }
        }

        private string nazwaTowaru;

        /// <summary>
        /// Nazwa towaru
        /// </summary>
        public string NazwaTowaru
        {
            get
            {
                return nazwaTowaru;
            }
            set
            {
                if (string.Equals(nazwaTowaru, value, StringComparison.Ordinal))
                    return;

                nazwaTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(NazwaTowaru)));
            }
        }

        private string opisTowaru;
        /// <summary>
        /// Opis towaru
        /// </summary>
        public string OpisTowaru
        {
            get
            {
                return opisTowaru;
            }
            set
            {
                if (string.Equals(opisTowaru, value, StringComparison.Ordinal))
                    return;

                opisTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(OpisTowaru)));
            }
        }

        private string uwagi;

        /// <summary>
        /// Uwagi
        /// </summary>
        public string Uwagi
        {
            get
            {
                return uwagi;
            }
            set
            {
                if (string.Equals(uwagi, value, StringComparison.Ordinal))
                    return;

                uwagi = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(Uwagi)));
            }
        }

        private string jednostkaMiaryTowaru;

        /// <summary>
        /// Jednostka miary towaru 
        /// </summary>
        public string JednostkaMiaryTowaru
        {
            get
            {
                return jednostkaMiaryTowaru;
            }
            set
            {
                if (string.Equals(jednostkaMiaryTowaru, value, StringComparison.Ordinal))
                    return;

                jednostkaMiaryTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(JednostkaMiaryTowaru)));
            }
        }

        private string kodKreskowyTowaru;

        /// <summary>
        /// Kod kreskowy towaru
        /// </summary>
        public string KodKreskowyTowaru
        {
            get
            {
                return kodKreskowyTowaru;
            }
            set
            {
                if (string.Equals(kodKreskowyTowaru, value, StringComparison.Ordinal))
                    return;

                kodKreskowyTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(KodKreskowyTowaru)));
            }
        }

        /// <summary>
        /// The constructor starts this as an empty list, but the setter accepts null, which is why
        /// callers that read it should still guard against null.
        /// </summary>
        private List<string> dodatkoweKodyKreskoweTowaru;

        /// <summary>
        /// Dodatkowe kody kreskowe towaru
        /// </summary>
        public List<string> DodatkoweKodyKreskoweTowaru
        {
            get
            {
                return dodatkoweKodyKreskoweTowaru;
            }
            set
            {
                // Equals on two List instances compares references. Assigning a different list
                // with the same contents still notifies, while adding or removing items in the
                // current list raises nothing.
                if (Equals(dodatkoweKodyKreskoweTowaru, value))
                    return;

                dodatkoweKodyKreskoweTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(DodatkoweKodyKreskoweTowaru)));
            }
        }

        private decimal masaTowaru;

        /// <summary>
        /// Waga towaru
        /// </summary>
        public decimal MasaTowaru
        {
            get
            {
                return masaTowaru;
            }
            set
            {
                if (decimal.Equals(masaTowaru,value))
                    return;

                masaTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(MasaTowaru)));
            }
        }

        private decimal objetoscTowaru;
        /// <summary>
        /// Obietościowa towaru
        /// </summary>
        public decimal ObjetoscTowaru
        {
            get
            {
                return objetoscTowaru;
            }
            set
            {
                if (decimal.Equals(objetoscTowaru, value))
                    return;

                objetoscTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(ObjetoscTowaru)));
            }
        }

        private decimal wysokoscTowaru;

        /// <summary>
        /// Wysokość towaru
        /// </summary>
        public decimal WysokoscTowaru
        {
            get
            {
                return wysokoscTowaru;
            }
            set
            {
                if (decimal.Equals(wysokoscTowaru, value))
                    return;

                wysokoscTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(WysokoscTowaru)));
            }
        }

        private decimal szerokoscTowaru;

        /// <summary>
        /// Szerkość towaru
        /// </summary>
        public decimal SzerokoscTowaru
        {
            get
            {
                return szerokoscTowaru;
            }
            set
            {
                if (decimal.Equals(szerokoscTowaru, value))
                    return;

                szerokoscTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(SzerokoscTowaru)));
            }
        }

        private decimal glebokoscTowaru;

        /// <summary>
        /// Głymbokość towaru
        /// </summary>
        public decimal GlebokoscTowaru
        {
            get
            {
                return glebokoscTowaru;
            }
            set
            {
                if (decimal.Equals(glebokoscTowaru, value))
                    return;

                glebokoscTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(GlebokoscTowaru)));
            }
        }

        /// <summary>
        /// Feature names on this list are what CzyPozycjaZDodatkowymSkanem and CzyPozycjaDrobnicowa
        /// match against. The list is compared by reference in the setter, like the barcode list.
        /// </summary>
        private List<CechaTowaruSubiektGt> cechy;

        /// <summary>
        /// Cechy skonfigurowane dla danego towaru
        /// </summary>
        public List<CechaTowaruSubiektGt> Cechy
        {
            get
            {
                return cechy;
            }
            set
            {
                if (Equals(cechy, value))
                    return;

                cechy = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(Cechy)));
            }
        }

        #endregion

        /// <summary>
        /// Initialises both lists and both custom field containers so a new line never starts with
        /// nulls. These assignments go through the setters, but a fresh object has no subscribers
        /// yet, so no handlers run.
        /// </summary>
        public PozycjaDokumentuSubiektGt()
        {
            DodatkoweKodyKreskoweTowaru = new List<string>();
            Cechy = new List<CechaTowaruSubiektGt>();
            PolaZwykle = new PolaWlasneTowaru();
            PolaRozszezone = new PolaWlasneSubiektGt();
        }



        /// <summary>
        /// Backing value for the computed RodzajTowaru property; any int is stored, including ones
        /// with no named enum member.
        /// </summary>
        private int idRodzajuTowaru;

        /// <summary>
        /// Surowiec, Opakowanie, Usługa, Towar, Kopmlet, Koszt
        /// </summary>
        public int IdRodzajuTowaru
        {
            get
            {
                return idRodzajuTowaru;
            }
            set
            {
                if (idRodzajuTowaru == value)
                    return;
                // RodzajTowaru has no setter and is derived from this field, so this extra
                // notification is the only way bound views learn that the computed kind changed as
                // well.
                idRodzajuTowaru = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(RodzajTowaru)));
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(IdRodzajuTowaru)));
            }
        }



        #region WŁASNOŚCI POMOCNICZE

        /// <summary>
        /// Rodzaj towaru
        /// </summary>
        public RodzajTowaruSubiektGt RodzajTowaru
        {
            get
            {
                // A plain cast from int to enum. It never throws, so an unknown id yields an
                // unnamed enum value that callers must tolerate.
                return (RodzajTowaruSubiektGt)IdRodzajuTowaru;
            }

        }

        private PolaWlasneTowaru polaStandardowe;
        /// <summary>
        /// Dostępne rozszerzenia towaru '/Zakładka towary/Rozszerzenia, A w niej do wyboru/wpisania: 'Pola standardowe', 'Pola rozszerzone', 'Pole własne'
        /// Podgląd opisu pola - w konfiguracji towaru uwaga na pola: Opis i Nazwa, tam zwracana jest wartość null
        /// </summary>
        public PolaWlasneTowaru PolaZwykle
        {
            get => polaStandardowe;
            set
            {
                // Reference or type-defined equality decides whether a new container counts as a
                // change. When PolaZwykle is null, GetWartoscAtrybutu fails on the TowarPole
                // cases.
                if (Equals(polaStandardowe, value))
                    return;

                polaStandardowe = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(PolaZwykle)));
            }
        }

        private PolaWlasneSubiektGt polaRozszerzone;
        /// <summary>
        /// Dostępne rozszerzenia towaru '/Zakładka towary/Rozszerzenia, A w niej do wyboru/wpisania: 'Pola standardowe', 'Pola rozszerzone', 'Pole własne'
        /// Podgląd opisu pola - w konfiguracji towaru uwaga na pola: Opis i Nazwa, tam zwracana jest wartość null
        /// </summary>
        public PolaWlasneSubiektGt PolaRozszezone
        {
            get => polaRozszerzone;
            set
            {
                // When PolaRozszezone is null, GetWartoscAtrybutu fails in the TowarPoleWlasne
                // case, because it calls through this container without a check.
                if (Equals(polaRozszerzone, value))
                    return;

                polaRozszerzone = value;
                NotifacjaZmianyWłasnościPozycji(new PropertyChangedEventArgs(nameof(PolaRozszezone)));
            }
        }

        #endregion

        /// <summary>
        /// Sprawdza czy którakolwiek z cech towaru na fakturze wyzwala drugi skan taguszki 
        /// </summary>
        /// <param name="cechyWyzwalajaceDodatkowySkan"></param>
        /// <returns></returns>
        public bool CzyPozycjaZDodatkowymSkanem(List<string> cechyWyzwalajaceDodatkowySkan)
        {
            // A null or empty features list means there is nothing to match, so the answer is
            // false and no scan is triggered.
            if (Cechy == null || Cechy.Any() == false)
                return false;

            // An empty or null trigger list also yields false, so a missing configuration switches
            // the extra scan off instead of throwing.
            if (cechyWyzwalajaceDodatkowySkan == null || cechyWyzwalajaceDodatkowySkan.Any() == false)
                return false;

            foreach (var cecha in Cechy)
            {
                // List.Contains uses default string equality, which is ordinal and case-sensitive.
                // For example, a trigger "RFID" does not match a feature named "rfid". The first
                // hit returns true immediately.
                if (cechyWyzwalajaceDodatkowySkan.Contains(cecha.NazwaCechy))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sprawdza czy towar jest drobnicowy
        /// na podstawie cech towaru
        /// </summary>
        /// <param name="cechyDrobnicowe"></param>
        /// <returns></returns>
        public bool CzyPozycjaDrobnicowa(List<string> cechyDrobnicowe)
        {
            // Same guard as in CzyPozycjaZDodatkowymSkanem. For an empty cechyDrobnicowe list no
            // explicit check is needed, because the loop below then finds no match and returns
            // false.
            if (Cechy == null || Cechy.Any() == false)
                return false;

            if (cechyDrobnicowe == null)
                return false;

            foreach (var cecha in Cechy)
            {
                // Matching is case-sensitive and exact: one matching feature name is enough to
                // classify the line as drobnicowa.
                if (cechyDrobnicowe.Contains(cecha.NazwaCechy))
                    return true;
            }

            return false;
        }

        /// <summary>
        /// Rozbija naukrocie pozycję kompletu na poszczególne składniki które musza się wyświetlic na dokumencie magazynowym
        /// </summary>
        public List<PozycjaDokumentuSubiektGt> RozbijNaSkladniki(List<SkladnikKommpletuSubiektGt> skladnikiPozycji)
        {
            // A null list is a caller error and is reported with ArgumentNullException, unlike the
            // empty case below.
            if (skladnikiPozycji == null)
                throw new ArgumentNullException(nameof(skladnikiPozycji));

            // An empty list is rejected as well. The message carries this line's IdTowaru so the
            // set whose components are missing can be identified.
            if (skladnikiPozycji.Any() == false)
                throw new ArgumentException($"Musisz podać składniki kompletu: {IdTowaru}", nameof(skladnikiPozycji));


            List<PozycjaDokumentuSubiektGt> rozbiteSkladniki = new List<PozycjaDokumentuSubiektGt>();

            foreach (var skladnikKompletu in skladnikiPozycji)
            {
                // Each component copies the document ids, IdPozycji and both Lp values from the
                // set line, so all components point at the same source line. Their quantities come
                // from IloscMagazynowa times the component quantity: a set with IloscMagazynowa 3
                // and a component with Ilosc 2 gives 6 for both Ilosc and IloscMagazynowa. Cechy,
                // Uwagi, opisPozycji and the custom fields are not copied and keep constructor
                // defaults, so component lines never match feature checks. Decimal multiplication
                // can throw OverflowException for extreme values.
                var skladnik = new PozycjaDokumentuSubiektGt
                {
                    IdDokumentuHandlowego = IdDokumentuHandlowego,
                    IdDokumentuMagazynowego = IdDokumentuMagazynowego,

                    IdPozycji = IdPozycji, // taki sam valrelio pozycji kompletująej
                    LpPozycjiNaDokHandlowego = LpPozycjiNaDokHandlowego,
                    LpPozycjiNaDokMagazynowym = LpPozycjiNaDokMagazynowym,

                    IdTowaru = skladnikKompletu.IdSkladnika,
                    SymbolTowaru = skladnikKompletu.SymbolTowaru,
                    NazwaTowaru = skladnikKompletu.NazwaTowaru,
                    OpisTowaru = skladnikKompletu.OpisTowaru,
                    IdRodzajuTowaru = skladnikKompletu.IdRodzajuTowaru,

                    Ilosc = IloscMagazynowa * skladnikKompletu.Ilosc,
                    IloscMagazynowa = IloscMagazynowa * skladnikKompletu.Ilosc,
                    JednostkaMiaryPozycji = skladnikKompletu.JednostkaMiary,

                    DodatkoweKodyKreskoweTowaru = new List<string>(),
                    JednostkaMiaryTowaru = skladnikKompletu.JednostkaMiary,
                    KodKreskowyTowaru = skladnikKompletu.KodKreskowy,
                    MasaTowaru = skladnikKompletu.WagaTowaru,
                    GlebokoscTowaru = skladnikKompletu.GlebokoscTowaru,
                    SzerokoscTowaru = skladnikKompletu.SzerokoscTowaru,
                    WysokoscTowaru = skladnikKompletu.WysokoscTowaru,
                    ObjetoscTowaru = skladnikKompletu.ObjetoscTowaru,
                };

                // Components are appended in input order, so the result follows the order of
                // skladnikiPozycji; this line itself is left unchanged.
                rozbiteSkladniki.Add(skladnik);
            }

            return rozbiteSkladniki;
        }

        #region CLONE
        /// <summary>
        /// Robi głeboka kopię obiektu 
        /// </summary>
        /// <returns></returns>
        public object Clone()
        {
            // Relies on the class being Serializable. PropertyChanged is marked NonSerialized, so
            // a serializer that honours that attribute leaves existing subscribers behind and the
            // copy starts with none.
            return Serializacja.KlonujSerializujac(this);
        }
        #endregion

        /// <summary>
        /// Metoda sprawdza czy jednostki miary pozycji są zgodne z jednostkami magazyniowymi,
        /// jeżeli nie są to przelicza ilości na jednostki magazynowe i przypisuje jednostki miary do pozycji na dokumneckie magazynowe
        /// </summary>
        public void PrzeliczNaJednostkiMagazynowe()
        {
            // The copy runs every time, without comparing units first. When the values already
            // match, the setters return early and raise nothing. Example: Ilosc 2, IloscMagazynowa
            // 24 becomes Ilosc 24.
            Ilosc = IloscMagazynowa;
            // The unit is set after the quantity, so a listener reacting to the Ilosc change still
            // sees the old JednostkaMiaryPozycji at that moment.
            JednostkaMiaryPozycji = JednostkaMiaryTowaru;
        }

        /// <summary>
        /// Implements IZrodloAtrybutu: the attribute's RodzajGt picks which of this line's values
        /// is returned, boxed as object, so callers must unbox to the type each case produces.
        /// </summary>
        public object GetWartoscAtrybutu(AtrybutBase atrybut)
        {
            // A missing attribute throws InvalidOperationException rather than
            // ArgumentNullException, matching the other failures in this method.
            if (atrybut == null)
                throw new InvalidOperationException("Nie podano atrybutu do pobrania z pozycji dokumentu Subiekta GT");

            // Only Subiekt GT attributes carry RodzajGt; any other AtrybutBase subtype is rejected
            // and named in the message.
            if (!(atrybut is AtrybutSubiektGtBase atrybutGt))
                throw new InvalidOperationException($"Próba odczytania nieobsługiwanego rodzaju atrybutu z pozycji dokumentu Subiekta GT: {atrybut.GetType()}");

            // pozycja is only an alias of this; every case below reads the current state of this
            // object.
            var pozycja = this;
            switch (atrybutGt.RodzajGt)
            {
                // tylko brak wartości
                case RodzajAtrybutuSubiektGt.LiczbaCalkowita:
                    // These numeric kinds return a zero placeholder. It is a boxed int here and a
                    // boxed decimal on the next case, so unboxing to the wrong type throws
                    // InvalidCastException.
                    return 0;
                case RodzajAtrybutuSubiektGt.LiczbaRzeczywista:
                    return 0m;

                // pola towaru
                case RodzajAtrybutuSubiektGt.TowarNazwa:
                    return pozycja.NazwaTowaru;
                case RodzajAtrybutuSubiektGt.TowarOpis:
                    return pozycja.OpisTowaru;
                case RodzajAtrybutuSubiektGt.TowarUwagi:
                    return pozycja.Uwagi;
                case RodzajAtrybutuSubiektGt.TowarSymbol:
                    return pozycja.SymbolTowaru;
                case RodzajAtrybutuSubiektGt.TowarPole1:
                    // The eight TowarPole cases read fixed slots of PolaZwykle and dereference it
                    // without a null check.
                    return pozycja.PolaZwykle.Pole1;
                case RodzajAtrybutuSubiektGt.TowarPole2:
                    return pozycja.PolaZwykle.Pole2;
                case RodzajAtrybutuSubiektGt.TowarPole3:
                    return pozycja.PolaZwykle.Pole3;
                case RodzajAtrybutuSubiektGt.TowarPole4:
                    return pozycja.PolaZwykle.Pole4;
                case RodzajAtrybutuSubiektGt.TowarPole5:
                    return pozycja.PolaZwykle.Pole5;
                case RodzajAtrybutuSubiektGt.TowarPole6:
                    return pozycja.PolaZwykle.Pole6;
                case RodzajAtrybutuSubiektGt.TowarPole7:
                    return pozycja.PolaZwykle.Pole7;
                case RodzajAtrybutuSubiektGt.TowarPole8:
                    return pozycja.PolaZwykle.Pole8;
                case RodzajAtrybutuSubiektGt.TowarPoleWlasne:
                    // The kind alone is trusted to select this cast; an attribute reporting
                    // TowarPoleWlasne that is not an AtrybutSubiektGtPoleWlasne throws
                    // InvalidCastException here.
                    AtrybutSubiektGtPoleWlasne atrybutPoleWlasne = (AtrybutSubiektGtPoleWlasne)atrybut;
                    // The value is looked up by the column name configured on the attribute's
                    // Pole, inside the PolaRozszezone container.
                    return pozycja.PolaRozszezone.PobierzZawartoscPolaPoNazwie(atrybutPoleWlasne.Pole.NazwaKolumny);

                // pozycja dokumnetu sprzedaży
                case RodzajAtrybutuSubiektGt.PozycjaIlosc:
                    // Returns Ilosc in the line's own unit, which is the warehouse quantity only
                    // after PrzeliczNaJednostkiMagazynowe has run.
                    return pozycja.Ilosc;
                case RodzajAtrybutuSubiektGt.PozycjaJm:
                    return pozycja.JednostkaMiaryPozycji;

                case RodzajAtrybutuSubiektGt.StalyTekst:
                    // The line supplies no text for this kind; it returns an empty string.
                    return string.Empty;


                default:
                    // Any kind not handled above ends here, so a new RodzajAtrybutuSubiektGt
                    // member needs its own case to be readable from a line.
                    throw new InvalidOperationException($"Nie można ustalić atrybutu: {atrybutGt.RodzajGt} dla pozycji dokumentu Subiekta GT");
            }
        }


        #region IMPLEMENTACJA INotifyPropertyChanged - POWIADOMIENIA O ZMIANIE WŁASNOŚCI
        /// <summary>
        /// Obsługa interfejsu powiadamiania o zmianach własności
        /// </summary>
        [field: NonSerialized()]
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Fabryka argumentów zdarzenia informującego o zmianie własności
        /// </summary>
        /// <param name="eventArgs">Argument zdarzenia informującego o zmianie własności</param>
        protected void NotifacjaZmianyWłasnościPozycji(PropertyChangedEventArgs eventArgs)
        {
            // The null-conditional call lets the setters run with no subscribers. Handlers run
            // synchronously on the calling thread before the setter returns, so a slow handler
            // slows every property assignment.
            PropertyChanged?.Invoke(this, eventArgs);
        }
        #endregion
    }
}
