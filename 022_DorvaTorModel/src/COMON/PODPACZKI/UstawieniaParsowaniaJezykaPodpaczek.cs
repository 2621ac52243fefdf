using System;
using System.ComponentModel;

namespace DorvaTor.Model.COMON.PODPACZKI
{
    /// <summary>
    /// Obiekt przechowywujący ustawienia używane do parsowania przez użytkownika wprowadzonej 
    /// definicji podpaczek.
    /// </summary>
    [Serializable]
    public class UstawieniaParsowaniaJezykaPodpaczek : INotifyPropertyChanged
    {
        /// <summary>
        /// The backing field of the event is excluded from serialization.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        public UstawieniaParsowaniaJezykaPodpaczek()
        {
        }

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            handler?.Invoke(this, eventArgs);
        }

        /// <summary>
        /// Must be a name CultureInfo.GetCultureInfo accepts, or every piece fails to parse. The
        /// preset regexes accept only "," inside numbers, so switching to en-US also needs new
        /// regexes.
        /// </summary>
        private string _kultura;
        /// <summary>
        /// Kultura używana do parsowania kropki dziesiętnej na liczbach. 
        /// pl-PL - przecinek. 
        /// en-US - kropka.
        /// </summary>
        public string Kultura
        {
            get => _kultura;
            set
            {
                if (!string.Equals(_kultura, value))
                {
                    _kultura = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Kultura);
                }
            }
        }

        /// <summary>
        /// Used as a whole string, not as a set of characters, so a multi-character separator is
        /// allowed.
        /// </summary>
        private string _separator;
        /// <summary>
        /// Separator rozdzielający od siebie poszczególne podpaczki.
        /// Przykład: 
        /// 1x0,5:40x50x140:N
        /// 1x0,5:40x50x140:;2x0,5:40x50x140:N
        /// 
        /// W pierwszym przypadku mamy jedną podpaczkę, a w drugim dwie oddzielone separatorem ";".
        /// </summary>
        public string Separator
        {
            get => _separator;
            set
            {
                if (!string.Equals(_separator, value))
                {
                    _separator = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.Separator);
                }
            }
        }
        /// <summary>
        /// Wyrażenie regularne pobierające symbol rodzaju paczki z wartości wejściowej.
        /// Przykład: 
        /// 1xPaletax0,5:40x50x140:N
        /// reguła: "(?<=^[0-9]+x).*?(?=x)" zwróci wartość "Paleta"
        /// </summary>
        private string _rodzajRegex;

        /// <summary>
        /// Optional. When null or empty, the kind is not read at all.
        /// </summary>
        public string RodzajRegex
        {
            get => _rodzajRegex;
            set
            {
                if (!string.Equals(_rodzajRegex, value))
                {
                    _rodzajRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.RodzajRegex);
                }
            }
        }

        /// <summary>
        /// Wyrażenie regularne pobierające liczbę podpaczek z wartości wejściowej.
        /// Przykład: 
        /// 3x0,5:40x50x140:N
        /// reguła: "^\d+(?=x)" zwróci wartość "3", a znaczy, że w podanym ciągu dostaliśmy 3 
        /// podpaczki identycznie zdefiniowane.
        /// </summary>
        private string _liczbaRegex;

        /// <summary>
        /// Required. If nothing matches, parsing fails because int.Parse gets an empty string.
        /// </summary>
        public string LiczbaRegex
        {
            get => _liczbaRegex;
            set
            {
                if (!string.Equals(_liczbaRegex, value))
                {
                    _liczbaRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.LiczbaRegex);
                }
            }
        }

        private string _wagaRegex;
        /// <summary>
        /// Wyrażenie regularne pobierające wagę podpaczek z wartości wejściowej.
        /// Przykład: 
        /// 4x0,5:40x50x140:N
        /// reguła: "(?<=^[0-9]+x)[0-9,]+(?=:)" zwróci wartość "0,5", a znaczy, że jedna podpaczka 
        /// (z identycznej definicji) będzie ważyła 0,5 kilograma.
        /// </summary>
        public string WagaRegex
        {
            get => _wagaRegex;
            set
            {
                if (!string.Equals(_wagaRegex, value))
                {
                    _wagaRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.WagaRegex);
                }
            }
        }

        private string _dlugoscRegex;
        /// <summary>
        /// Wyrażenie regularne pobierające długość podpaczek z wartości wejściowej.
        /// Przykład: 
        /// 2x0,5:40,2x50x140:N
        /// reguła: "(?<=:)[0-9,]{0,}(?=x)" zwróci wartość "40,2", a znaczy, że jedna podpaczka 
        /// (z identycznej definicji) będzie miała 40,2 cm długości.
        /// </summary>
        public string DlugoscRegex
        {
            get => _dlugoscRegex;
            set
            {
                if (!string.Equals(_dlugoscRegex, value))
                {
                    _dlugoscRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.DlugoscRegex);
                }
            }
        }

        private string _szerokoscRegex;
        /// <summary>
        /// Wyrażenie regularne pobierające szerokość podpaczek z wartości wejściowej.
        /// Przykład: 
        /// 3x0,5:40x50,9x140:N
        /// reguła: "(?<=:[0-9,]{0,}x)[0-9,]{0,}(?=x)" zwróci wartość "50,9", a znaczy, że jedna podpaczka 
        /// (z identycznej definicji) będzie miała szerokość 50,9 cm.
        /// </summary>
        public string SzerokoscRegex
        {
            get => _szerokoscRegex;
            set
            {
                if (!string.Equals(_szerokoscRegex, value))
                {
                    _szerokoscRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.SzerokoscRegex);
                }
            }
        }

        private string _wysokoscRegex;
        /// <summary>
        /// Wyrażenie regularne pobierające wysokość podpaczek z wartości wejściowej.
        /// Przykład: 
        /// 1x0,5:40x50x140:N
        /// reguła: "(?<=:[0-9,]{0,}x[0-9,]{0,}x)[0-9,]{0,}(?=:)" zwróci wartość "140", a znaczy, że jedna 
        /// podpaczka (z identycznej definicji) będzie miała 140 cm wysokości.
        /// </summary>
        public string WysokoscRegex
        {
            get => _wysokoscRegex;
            set
            {
                if (!string.Equals(_wysokoscRegex, value))
                {
                    _wysokoscRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.WysokoscRegex);
                }
            }
        }

        private string _niestandardRegex;
        /// <summary>
        /// Wyrażenie regularne pobierające informację o tym czy podpaczka jest niestandardowa. 
        /// Jest to aktualnie realizowane na podstawie sprawdzenia czy w ciągu znajduje się 
        /// symbol reprezentujący niestandard.
        /// Przykład: 
        /// 1x0,5:40x50x140:N
        /// reguła: "(?<=:)[N](?=$)" zwróci wartość "N"
        /// </summary>
        public string NiestandardRegex
        {
            get => _niestandardRegex;
            set
            {
                if (!string.Equals(_niestandardRegex, value))
                {
                    _niestandardRegex = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.NiestandardRegex);
                }
            }
        }

        /// <summary>
        /// Symbol oznaczający, że podpaczka jest niestandardowa.
        /// </summary>
        private string _symbolNiestandardu;

        /// <summary>
        /// Compared to the NiestandardRegex match as whole text, so the regex and this symbol must
        /// agree. For example, "[T]" goes with "T".
        /// </summary>
        public string SymbolNiestandardu
        {
            get => _symbolNiestandardu;
            set
            {
                if (!string.Equals(_symbolNiestandardu, value))
                {
                    _symbolNiestandardu = value;
                    OnPropertyChanged(PropertyChangedEventArgsZNazwaWlasciwosci.SymbolNiestandardu);
                }
            }
        }

        /// <summary>
        /// Domyślne ustawienia parsowania.
        /// </summary>
        public static UstawieniaParsowaniaJezykaPodpaczek GetDomyslne()
        {
            // Format "count x weight : L x W x H : flag". For example, "2x1,5:30x20x10:N" gives
            // Liczba 2, weight 1.5, dimensions 30, 20 and 10, and CzyNiestandard true. With
            // "2x1,5:30x20x10:" the flag is false. With "2x1,5::" all dimensions are 0.
            return new UstawieniaParsowaniaJezykaPodpaczek()
            {
                Kultura = "pl-PL",
                Separator = ";",
                LiczbaRegex = @"^\d+(?=x)",
                WagaRegex = @"(?<=^[0-9]+x)[0-9,]+(?=:)",
                DlugoscRegex = @"(?<=:)[0-9,]{0,}(?=x)",
                SzerokoscRegex = @"(?<=:[0-9,]{0,}x)[0-9,]{0,}(?=x)",
                WysokoscRegex = @"(?<=:[0-9,]{0,}x[0-9,]{0,}x)[0-9,]{0,}(?=:)",
                NiestandardRegex = @"(?<=:)[N](?=$)",
                SymbolNiestandardu ="N"
            };
        }

        /// <summary>
        /// Ustawienia definiujące daną podpaczkę wraz z parametrem określającym rodzaj podpaczki. 
        /// Jest to związane z tym, że podpaczki mogą mieć różne rozmiary. Mamy typowe worki, ale 
        /// mamy różnego rodzaju koperty, karton, paczki na które trzeba mieć wpływ. 
        /// 1x0,5:40x50x140:N = 1 raz o wadze 0,5kg, wymiarach 40x50x140 i jest niestandardowa
        /// 1x0,5:40x50x140: = jest to zdefiniowana paczka o takich wymiarach na trasie
        /// 
        /// Rozszerzamy tutaj obsługę o rodzaj paczki. Rodzaj paczki jest podawany po liczbie 
        /// podpaczek. Przykład:
        /// 1xPaletax0,5:40x50x140:N
        /// Nazwa rodzaju może być dowolna. W wyrażeniach regularnych można wykorzystać zapis, 
        /// który pobierze informację po zadanym znaku tak valrelio w przypadku numeru podpaczki.
        /// 
        /// Domyślne ustawienia parsowania.
        /// </summary>
        /// <returns></returns>
        public static UstawieniaParsowaniaJezykaPodpaczek GetDomyslneZRodzajem()
        {
            // For example, "1xPaletax0,5:40x50x140:N" gives Rodzaj "Paleta" and weight 0.5. The
            // kind is required here: the weight lookbehind needs a kind made only of 0-9, a-z and
            // A-Z, otherwise the weight is unmatched and the piece fails. RodzajRegex stops lazily
            // at the first "x", so a kind containing "x" is cut short: "Boxx0,5" gives Rodzaj
            // "Bo".
            return new UstawieniaParsowaniaJezykaPodpaczek()
            {
                Kultura = "pl-PL",
                Separator = ";",
                LiczbaRegex = @"^\d+(?=x)",
                RodzajRegex = @"(?<=^[0-9]+x).*?(?=x)",
                WagaRegex = @"(?<=^[0-9]+x[0-9a-zA-Z]+x)[0-9,]+(?=:)",
                DlugoscRegex = @"(?<=:)[0-9,]{0,}(?=x)",
                SzerokoscRegex = @"(?<=:[0-9,]{0,}x)[0-9,]{0,}(?=x)",
                WysokoscRegex = @"(?<=:[0-9,]{0,}x[0-9,]{0,}x)[0-9,]{0,}(?=:)",
                NiestandardRegex = @"(?<=:)[N](?=$)",
                SymbolNiestandardu = "N"
            };
        }
        /// <summary>
        /// Ustawienie definiujące podpaczki - rodzaj na końcu. Przykład:
        /// 1x0,5:40x50x140:T:vv1
        /// 
        /// Domyślne ustawienia parsowania.
        /// </summary>
        /// <returns></returns>
        public static UstawieniaParsowaniaJezykaPodpaczek GetDomyslneZRodzajemNaKoncu()
        {
            // For example, "1x0,5:40x50x140:T:vv1" gives Rodzaj "vv1" and CzyNiestandard true. The
            // kind is read only when exactly one character sits between the two colons before it,
            // so "::vv1" leaves Rodzaj null. The flag is "T" between colons, not "N" at the end.
            return new UstawieniaParsowaniaJezykaPodpaczek()
            {
                Kultura = "pl-PL",
                Separator = ";",
                LiczbaRegex = @"^\d+(?=x)",
                RodzajRegex = @"(?<=:.:).*(?=$)",
                WagaRegex = @"(?<=^[0-9]+x)[0-9,]+(?=:)",
                DlugoscRegex = @"(?<=:)[0-9,]{0,}(?=x)",
                SzerokoscRegex = @"(?<=:[0-9,]{0,}x)[0-9,]{0,}(?=x)",
                WysokoscRegex = @"(?<=:[0-9,]{0,}x[0-9,]{0,}x)[0-9,]{0,}(?=:)",
                NiestandardRegex = @"(?<=:)[T](?=:)",
                SymbolNiestandardu = "T"
            };
        }
    }
}
