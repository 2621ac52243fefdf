/*
 * Holds one address with change notification for data binding: every setter returns early when the
 * value is unchanged (strings compared ordinally) and otherwise raises PropertyChanged for itself
 * and for the computed properties IsExist, isCorrectAddress or TypString that read it. Static
 * helpers list the address types still free to assign, parse a type name, and build an address
 * from a document's custom field values through a mapping, optionally cutting each value with a
 * regex. Instance methods format the address as a street line, multi-line text, label text, or a
 * phone number stripped of separators. The class is marked Serializable, but its event field is
 * excluded from serialization.
 */
using Newtonsoft.Json;
using DorvaTor.SUBIEKT_GT.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace DorvaTor.SUBIEKT_GT.INTERFEJSY
{
    [Serializable]
    public class AdresSubiektGt : INotifyPropertyChanged
    {
        #region Membery

        long _idKontrahenta;
        string _id;
        TypAdresuSubiektGT _typ;
        string _nazwa;
        string _nazwaPelna;
        string _telefon;
        string _email;
        string _ulica;
        string _numerDomu;
        string _numerLokalu;
        string _kodPocztowy;
        string _miasto;
        string _kodKraju;
        string _nazwaKraju;
        string _status;

        #endregion membery

        #region Pola

        public long IdKontrahenta
        {
            get { return _idKontrahenta; }
            set
            {
                if (_idKontrahenta == value)
                    return;

                _idKontrahenta = value;
                RaisePropertyChanged(nameof(IdKontrahenta));
            }
        }
        public string Id
        {
            get { return _id; }
            set
            {
                // Ordinal comparison is case-sensitive, so changing only the letter case counts as
                // a change and raises the event; null and empty string also differ here, so
                // setting "" over null notifies.
                if (string.Equals(_id, value, System.StringComparison.Ordinal))
                    return;

                _id = value;
                RaisePropertyChanged(nameof(Id));
            }
        }
        public TypAdresuSubiektGT Typ
        {
            get { return _typ; }
            set
            {
                if (_typ == value)
                    return;

                _typ = value;
                // TypString has no backing field and no setter, so its change is announced here,
                // right before Typ itself.
                RaisePropertyChanged(nameof(TypString));
                RaisePropertyChanged(nameof(Typ));
            }
        }
        /// <summary>
        /// Display text for Typ. Different and any undefined value fall through every check and
        /// give an empty string.
        /// </summary>
        public string TypString
        {
            get
            {
                if (Typ == TypAdresuSubiektGT.Glowny)
                    return "Główny";
                if (Typ == TypAdresuSubiektGT.WybranejDostawy)
                    return "Wybrany na dokumencie";
                if (Typ == TypAdresuSubiektGT.Brak)
                    return "Brak";
                if (Typ == TypAdresuSubiektGT.Dostawy)
                    return "Dostawy";
                if (Typ == TypAdresuSubiektGT.Korespondencyjny)
                    return "Korespondencyjny";
                if (Typ == TypAdresuSubiektGT.Magazyn)
                    return "Magazynu";
                if (Typ == TypAdresuSubiektGT.ZPolaWlasnego)
                    return "Z pola własnego";
                return string.Empty;
            }
        }
        public string Nazwa
        {
            get { return _nazwa; }
            set
            {
                if (string.Equals(_nazwa, value, System.StringComparison.Ordinal))
                    return;

                _nazwa = value;
                // Nazwa is read by both IsExist and isCorrectAddress, so both are notified before
                // Nazwa itself; Ulica, KodPocztowy and Miasto follow the same pattern.
                RaisePropertyChanged(nameof(IsExist));
                RaisePropertyChanged(nameof(isCorrectAddress));
                RaisePropertyChanged(nameof(Nazwa));
            }
        }
        public string NazwaPelna
        {
            get { return _nazwaPelna; }
            set
            {
                if (string.Equals(_nazwaPelna, value, System.StringComparison.Ordinal))
                    return;

                _nazwaPelna = value;
                RaisePropertyChanged(nameof(NazwaPelna));
            }
        }
        public string Telefon
        {
            get { return _telefon; }
            set
            {
                if (string.Equals(_telefon, value, System.StringComparison.Ordinal))
                    return;

                _telefon = value; ;
                RaisePropertyChanged(nameof(Telefon));
            }
        }
        public string Email
        {
            get { return _email; }
            set
            {
                if (string.Equals(_email, value, System.StringComparison.Ordinal))
                    return;

                _email = value;
                RaisePropertyChanged(nameof(Email));
            }
        }
        public string Ulica
        {
            get { return _ulica; }
            set
            {
                if (string.Equals(_ulica, value, System.StringComparison.Ordinal))
                    return;

                _ulica = value;
                RaisePropertyChanged(nameof(IsExist));
                RaisePropertyChanged(nameof(isCorrectAddress));
                RaisePropertyChanged(nameof(Ulica));
            }
        }
        public string NumerDomu
        {
            get { return _numerDomu; }
            set
            {
                if (string.Equals(_numerDomu, value, System.StringComparison.Ordinal))
                    return;

                // NumerDomu and NumerLokalu count only toward IsExist, so isCorrectAddress is not
                // re-notified when they change.
                _numerDomu = value;
                RaisePropertyChanged(nameof(IsExist));
                RaisePropertyChanged(nameof(NumerDomu));
            }
        }
        public string NumerLokalu
        {
            get { return _numerLokalu; }
            set
            {
                if (string.Equals(_numerLokalu, value, System.StringComparison.Ordinal))
                    return;

                _numerLokalu = value;
                RaisePropertyChanged(nameof(IsExist));
                RaisePropertyChanged(nameof(NumerLokalu));
            }
        }
        public string KodPocztowy
        {
            get { return _kodPocztowy; }
            set
            {
                if (string.Equals(_kodPocztowy, value, System.StringComparison.Ordinal))
                    return;

                _kodPocztowy = value;
                RaisePropertyChanged(nameof(IsExist));
                RaisePropertyChanged(nameof(isCorrectAddress));
                RaisePropertyChanged(nameof(KodPocztowy));
            }
        }
        public string Miasto
        {
            get { return _miasto; }
            set
            {
                if (string.Equals(_miasto, value, System.StringComparison.Ordinal))
                    return;

                _miasto = value;
                RaisePropertyChanged(nameof(IsExist));
                RaisePropertyChanged(nameof(isCorrectAddress));
                RaisePropertyChanged(nameof(Miasto));
            }
        }
        public string KodKraju
        {
            get { return _kodKraju; }
            set
            {
                if (string.Equals(_kodKraju, value, System.StringComparison.Ordinal))
                    return;

                _kodKraju = value;
                // KodKraju, NazwaKraju, Status, Telefon, Email and NazwaPelna feed no computed
                // property, so only their own name is raised.
                RaisePropertyChanged(nameof(KodKraju));
            }
        }
        public string NazwaKraju
        {
            get { return _nazwaKraju; }
            set
            {
                if (string.Equals(_nazwaKraju, value, System.StringComparison.Ordinal))
                    return;

                _nazwaKraju = value;
                RaisePropertyChanged(nameof(NazwaKraju));
            }
        }
        public string Status
        {
            get { return _status; }
            set
            {
                if (string.Equals(_status, value, System.StringComparison.Ordinal))
                    return;

                _status = value;
                RaisePropertyChanged(nameof(Status));
            }
        }

        /// <summary>
        /// Linear search returning the first element whose Typ equals type, or null when none
        /// matches or the list is empty; a null list throws when the foreach starts.
        /// </summary>
        static AdresSubiektGt GetAddressByType(List<AdresSubiektGt> listToFilter, TypAdresuSubiektGT type)
        {
            AdresSubiektGt adress = null;
            foreach (AdresSubiektGt element in listToFilter)
            {
                if (element.Typ == type)
                {
                    adress = element;
                    break;
                }
            }

            return adress;
        }
        #endregion Pola

        #region Właściwości

        /// <summary>
        /// True when at least one of the six name or location fields holds non-whitespace text;
        /// Telefon, Email and the country fields do not count, so an address with only a phone
        /// number reports false.
        /// </summary>
        public bool IsExist
        {
            get
            {
                if (!string.IsNullOrWhiteSpace(Nazwa)
                    || !string.IsNullOrWhiteSpace(Ulica)
                    || !string.IsNullOrWhiteSpace(Miasto)
                    || !string.IsNullOrWhiteSpace(KodPocztowy)
                    || !string.IsNullOrWhiteSpace(NumerDomu)
                    || !string.IsNullOrWhiteSpace(NumerLokalu)
                    )
                    return true;
                return false;
            }
        }
        /// <summary>
        /// Requires all four of Nazwa, Ulica, Miasto and KodPocztowy; uses IsNullOrEmpty rather
        /// than IsNullOrWhiteSpace, so a field of one space passes here while IsExist would ignore
        /// it. House and flat numbers are not required.
        /// </summary>
        public bool isCorrectAddress
        {
            get
            {
                if (!string.IsNullOrEmpty(Nazwa)
                    && !string.IsNullOrEmpty(Ulica)
                    && !string.IsNullOrEmpty(Miasto)
                    && !string.IsNullOrEmpty(KodPocztowy)
                    )
                    return true;

                return false;
            }
        }

        #endregion Właściwości

        #region Metody
        /// <summary>
        /// Generuje listę dostępnych typów adresu
        /// </summary>
        /// <param name="firstAddress">Pierwsze z pól będzie ukryte na liście (dla typu Brak nie będzie ukryty bo jest domyślny)</param>
        /// <param name="secondAddress">Drugie z pól będzie ukryte na liście (dla typu Brak nie będzie ukryty bo jest domyślny)</param>
        /// <param name="thirdAddress">Trzecie z pól będzie ukryte na liście (dla typu Brak nie będzie ukryty bo jest domyślny)</param>
        public static List<string> ListFreeAddresses(TypAdresuSubiektGT? firstAddress, TypAdresuSubiektGT? secondAddress, TypAdresuSubiektGT? thirdAddress)
        {
            List<string> availableAddresses = new List<string>();
            // Names come out in the enum's declaration order, and the returned list keeps that
            // order after the removals.
            availableAddresses = Enum.GetNames(typeof(TypAdresuSubiektGT)).ToList();
            //Adres magazynu nie jest dostępny do przypisania w SubiektGT
            availableAddresses.Remove(TypAdresuSubiektGT.Magazyn.ToString());
            //Typ różnego nie ma sensu
            availableAddresses.Remove(TypAdresuSubiektGT.Different.ToString());
            // A null or Brak argument removes nothing. List.Remove drops only the first match and
            // is a no-op for a missing name, so passing the same type twice or passing Magazyn is
            // harmless. Example: Glowny, Brak, null gives every name except Magazyn, Different and
            // Glowny.
            if (firstAddress != null && firstAddress != TypAdresuSubiektGT.Brak)
                availableAddresses.Remove(firstAddress.ToString());
            if (secondAddress != null && secondAddress != TypAdresuSubiektGT.Brak)
                availableAddresses.Remove(secondAddress.ToString());
            if (thirdAddress != null && thirdAddress != TypAdresuSubiektGT.Brak)
                availableAddresses.Remove(thirdAddress.ToString());
            return availableAddresses;
        }

        public static TypAdresuSubiektGT GetAddressTypeFromString(string type)
        {
            // Enum.TryParse is case-sensitive here and also accepts numeric strings, returning
            // that number as the enum value even when no member has it; a null or unknown name
            // reaches the throw.
            if (Enum.TryParse(type, out TypAdresuSubiektGT typAdresu))
                return typAdresu;

            throw new ApplicationException("Brak wyszukiwanego pola w enumeratorze AddressType: " + type);
        }

        /// <summary>
        /// Joins street, house and flat: Ulica "Długa", NumerDomu "5", NumerLokalu "12" gives
        /// "Długa 5/12". A flat without a house number gives "Długa/12", and a null Ulica with
        /// NumerDomu "5" gives " 5".
        /// </summary>
        public string GetStreetHouseFlat()
        {
            string streetHouseFlat = Ulica;
            if (!string.IsNullOrWhiteSpace(NumerDomu))
                streetHouseFlat += " " + NumerDomu;
            if (!string.IsNullOrWhiteSpace(NumerLokalu))
                streetHouseFlat += "/" + NumerLokalu;
            return streetHouseFlat;
        }
        public string GetTelephoneWithoutSings()
        {
            // Telefon must not be null, since Contains is called on it directly. Only hyphens,
            // parentheses, plus signs and spaces are removed: "+48 (12) 345-67-89" becomes
            // "48123456789", while dots or slashes stay.
            string telephoneNumber = Telefon;

            if (telephoneNumber.Contains("-"))
                telephoneNumber = telephoneNumber.Replace("-", "");
            if (telephoneNumber.Contains("("))
                telephoneNumber = telephoneNumber.Replace("(", "");
            if (telephoneNumber.Contains(")"))
                telephoneNumber = telephoneNumber.Replace(")", "");
            if (telephoneNumber.Contains("+"))
                telephoneNumber = telephoneNumber.Replace("+", "");
            if (telephoneNumber.Contains(" "))
                telephoneNumber = telephoneNumber.Replace(" ", "");

            return telephoneNumber;
        }

        public string GetAddressString()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            // Typ.ToString() writes the enum member name, not the display text from TypString.
            str.AppendLine("Typ adresu: " + Typ.ToString());
            str.AppendLine(Nazwa);

            str.AppendLine(KodPocztowy + " " + Miasto);
            str.AppendLine(DorvaTor.Model.UTILS.StringUtils.GetUlicaZNumerem(Ulica, NumerDomu, NumerLokalu));
            // Append rather than AppendLine, so the text ends without a trailing newline; null
            // parts produce empty or space-only lines.
            str.Append(KodKraju + " " + NazwaKraju);

            return str.ToString();
        }

        /// <summary>
        /// Shorter text for a label: name, postcode with city, and the GetStreetHouseFlat line,
        /// each followed by a newline including the last.
        /// </summary>
        internal string GetAddressNaEtykiete()
        {
            System.Text.StringBuilder str = new System.Text.StringBuilder();
            str.AppendLine(Nazwa);

            str.AppendLine(KodPocztowy + " " + Miasto);
            str.AppendLine(GetStreetHouseFlat());
            return str.ToString();
        }

        /// <summary>
        /// Returns an empty string when the field definition is null. Otherwise reads the
        /// document's value for that column and, when a regex is given, keeps only the first match,
        /// or an empty string when nothing matches; for example a value "ul. Długa 5" with regex
        /// \d+ yields "5".
        /// </summary>
        internal static string GetWartoscZPolaWlasnego(PolaWlasneSubiektGt listaPolZDokumentu, PoleWlasneSubiektGT poleDefinicji, string regex)
        {
            string retStr = string.Empty;

            if (poleDefinicji != null)
            {
                retStr = listaPolZDokumentu.PobierzZawartoscPolaPoNazwie(poleDefinicji.NazwaKolumny);
                if (!String.IsNullOrWhiteSpace(regex))
                {
                    retStr = System.Text.RegularExpressions.Regex.Match(retStr, regex).Value;
                }
            }
            return retStr;
        }
        internal static AdresSubiektGt GetAdresZPolWlasnych(DokumentSubiektGT dokument, PolaWlasneSubiektGt polaWlasne, MapowanieAdresuZPolWlasnych mapDlaDoc, IDefinicjePolWlasnychSubiektGt subiektGt)
        {
            // Builds a fresh address that is not tied to a stored record: Id is empty and Typ
            // marks it as taken from custom fields.
            AdresSubiektGt addr = new AdresSubiektGt();
            addr.Id = "";
            addr.Typ = TypAdresuSubiektGT.ZPolaWlasnego;
            string firmaStr = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.NazwaFirmy, mapDlaDoc.NazwaFirmyRegex);
            string imieNazwiskoStr = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.ImieNazwisko, mapDlaDoc.ImieNazwiskoRegex);
            // A blank company value makes the name the person value alone and marks the document
            // as a natural person; otherwise both are joined with a space, so company "F" and
            // person "N" give "F N", and an empty person value leaves "F " with a trailing space.
            if (String.IsNullOrWhiteSpace(firmaStr))
            {
                addr.Nazwa = imieNazwiskoStr;
                dokument.CzyOsobaFizyczna = true;
            }
            else
            {
                addr.Nazwa = firmaStr + " " + imieNazwiskoStr;
                dokument.CzyOsobaFizyczna = false;
            }
            addr.NazwaPelna = addr.Nazwa;

            // Unlike the other mapped fields, KodKraju's definition is dereferenced directly and
            // must not be null. A text field goes through the usual value-and-regex path; a
            // dictionary field stores an entry ID, so the dictionary is loaded with its query and
            // the entry whose ID text equals the stored value supplies Wartosc, or empty when none
            // matches. No regex is applied on the dictionary path, and any other field type leaves
            // KodKraju null.
            if (mapDlaDoc.KodKraju.Typ == TypPolaWlasnegoSubiektGT.Tekstowe)
            {
                addr.KodKraju = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.KodKraju, mapDlaDoc.KodKrajuRegex);
            }
            else if (mapDlaDoc.KodKraju.Typ == TypPolaWlasnegoSubiektGT.Slownikowe)
            {
                var wartoscPola = polaWlasne.PobierzZawartoscPolaPoNazwie(mapDlaDoc.KodKraju.NazwaKolumny);
                var wartoscSlownik = subiektGt.PobierzSlownikPolaWlasnego(mapDlaDoc.KodKraju.Zapytanie).FirstOrDefault(x => x.ID.ToString() == wartoscPola);
                addr.KodKraju = wartoscSlownik?.Wartosc ?? string.Empty;
            }
            // Each remaining field becomes an empty string when its definition is missing from the
            // mapping.
            addr.NazwaKraju = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.NazwaKraju, mapDlaDoc.NazwaKrajuRegex);
            addr.Miasto = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.Miejscowosc, mapDlaDoc.MiejscowoscRegex);
            addr.KodPocztowy = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.KodPocztowy, mapDlaDoc.KodPocztowyRegex);
            addr.Ulica = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.Ulica, mapDlaDoc.UlicaRegex);
            addr.NumerDomu = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.NumerDomu, mapDlaDoc.NumerDomuRegex);
            addr.NumerLokalu = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.NumerLokalu, mapDlaDoc.NumerLokaluRegex);
            addr.Telefon = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.NumerTelefonu, mapDlaDoc.NumerTelefonuRegex);
            addr.Telefon = addr.Telefon;
            addr.Email = GetWartoscZPolaWlasnego(polaWlasne, mapDlaDoc.AdresEmail, mapDlaDoc.AdresEmailRegex);
            return addr;
        }

        /// <summary>
        /// Placeholder used when no address can be produced: Typ Brak and Status "BŁĄD", with every
        /// other string left null, so IsExist and isCorrectAddress both report false.
        /// </summary>
        public static AdresSubiektGt GetPusty()
        {
            return new AdresSubiektGt()
            {
                Typ = TypAdresuSubiektGT.Brak,
                Status = "BŁĄD"
            };
        }

        #endregion Metody

        #region NotifyProperties

        /// <summary>
        /// The attribute targets the event's backing delegate field, so serializing an address does
        /// not try to serialize its subscribers, which are often UI objects.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            // Reading the event into a local means the invoke uses the subscriber list as it was
            // at that moment, even if a handler unsubscribes concurrently.
            var handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Private convenience overload used by all setters; derived classes use the protected
        /// overload that takes ready-made event args.
        /// </summary>
        void RaisePropertyChanged(string propertyName)
        {
            RaisePropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        #endregion NotifyProperties
    }
}
