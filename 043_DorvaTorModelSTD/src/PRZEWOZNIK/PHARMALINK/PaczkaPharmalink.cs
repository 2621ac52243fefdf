/*
 * Models one Pharmalink package and its print settings as objects that raise change events, and
 * builds a package from a generic Opakowanie. On a package, setting Typ or Waga raises its own
 * event and then recomputes Kategoria through WyznaczanieKategoriiWagowejPharmalink.Get. The
 * Kategoria setter raises a second event only when the category actually changes. The converter
 * sets Waga before Typ and takes Typ from a RodzajPaczkiInterfejsuPharmalink looked up by the
 * packaging's kind id. The print settings hold label and waybill options and report a fixed file
 * name through GetNazwaPliku.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.ROZSZEZENIA;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PHARMALINK
{
    [Serializable]
    public class PaczkaPharmalink : INotifyPropertyChanged
    {
        private int id;

        public int Id
        {
            get => id;
            set
            {
                // Each setter in this file compares before assigning, so writing the current value
                // raises no PropertyChanged; the event key comes from ArgumentyZmianPharmalink,
                // not from the property name.
                if (id == value)
                {
                    return;
                }
                id = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Id);
            }
        }

        private long idHistorii;

        public long IdHistorii
        {
            get => idHistorii;
            set
            {
                if (idHistorii == value)
                {
                    return;
                }
                idHistorii = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.IdHistorii);
            }
        }

        private int idListu;

        public int IdListu
        {
            get => idListu;
            set
            {
                if (idListu == value)
                {
                    return;
                }
                idListu = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.IdListu);
            }
        }

        private TypPaczkiPharmalink _typ;

        public TypPaczkiPharmalink Typ
        {
            get => _typ;
            set
            {
                if (_typ == value)
                {
                    return;
                }
                _typ = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Typ);
                // Runs after the Typ event, so a Typ handler still sees the old Kategoria; the
                // Kategoria event follows only if the new type gives another category, e.g. Karton
                // at 12 is Kat3 and switching to Paleta gives Kat1.
                OdswiezKategorie();
            }
        }

        /// <summary>
        /// Publicly settable, but any later change to Typ or Waga overwrites a value written here
        /// with the computed category.
        /// </summary>
        private KategoriaWagowaPharmalink kategoria;

        public KategoriaWagowaPharmalink Kategoria
        {
            get => kategoria;
            set
            {
                if (kategoria == value)
                {
                    return;
                }
                kategoria = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Kategoria);
            }
        }

        private decimal _waga;

        public decimal Waga
        {
            get => _waga;
            set
            {
                // Equals on boxed decimals compares numeric value, so 2.0 and 2.00 count as the
                // same weight and trigger neither the event nor a recompute.
                if (Equals(_waga, value))
                {
                    return;
                }
                _waga = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Waga);
                // Recomputes even when the category stays the same; the Kategoria setter then
                // returns early, e.g. Karton going from 3 to 4 keeps Kat1 and raises only the Waga
                // event.
                OdswiezKategorie();
            }
        }

        private void OdswiezKategorie()
        {
            // Reads the already stored Typ and _waga, so the result reflects whichever of the two
            // was assigned last together with the other's current value.
            Kategoria = WyznaczanieKategoriiWagowejPharmalink.Get(Typ, _waga);
        }

        /// <summary>
        /// The attribute targets the generated delegate field, so subscribers are left out of
        /// binary serialization and a deserialized package starts with none.
        /// </summary>
        [field: NonSerialized]
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
        {
            PropertyChanged?.Invoke(this, eventArgs);
        }
    }

    public static class PaczkaPharmalinkKonwerter
    {
        public static PaczkaPharmalink Konwertuj(
            Opakowanie opakowanie,
            MapowanieRodzajuOpakowaniaService mapowanieRodzaju)
        {
            PaczkaPharmalink wynik = new PaczkaPharmalink();
            // Waga is set while Typ still holds its default, so Kategoria is first computed for
            // that default and the Typ assignment below recomputes it; if the mapped Typ equals
            // the default, that setter returns early and the first result already matches.
            wynik.Waga = opakowanie.Waga;
            // An id of zero or less skips the lookup, leaving Typ at its default and Kategoria as
            // computed from the weight with that default type.
            if (opakowanie.IdRodzajuOpakowania > 0)
            {
                // The explicit cast throws InvalidCastException if the mapping service returns an
                // object of another type.
                var rodzajOpakowania =
                    (RodzajPaczkiInterfejsuPharmalink)mapowanieRodzaju
                        .GetTyp<RodzajPaczkiInterfejsuPharmalink>(
                            opakowanie.IdRodzajuOpakowania,
                            COMON.ENUMS.InterfejsPrzewoznika.Pharmalink);

                wynik.Typ = rodzajOpakowania.Typ;

            }

            return wynik;
        }

        /// <summary>
        /// Returns null for a null packaging instead of letting Konwertuj dereference it; otherwise
        /// the result is identical to Konwertuj.
        /// </summary>
        public static PaczkaPharmalink ZOpakowania(Opakowanie opakowanie,
            MapowanieRodzajuOpakowaniaService mapowania)
        {
            if (opakowanie == null)
            {
                return null;
            }

            return Konwertuj(opakowanie, mapowania);
        }
    }

    [Serializable]
    public class RodzajPaczkiInterfejsuPharmalink : RodzajPaczkiInterfejsuBase
    {
        private TypPaczkiPharmalink _typ;

        /// <summary>
        /// Tworzy domy?ln? wersj?.
        /// </summary>
        public RodzajPaczkiInterfejsuPharmalink() : base()
        {
            // The Typ setter raises its event here, before any handler can be attached; Karton is
            // the kind a new mapping starts with.
            Api = COMON.ENUMS.InterfejsPrzewoznika.Pharmalink;
            Typ = TypPaczkiPharmalink.Karton;
        }

        /// <summary>
        /// Typ przesylki, odpowiada zakresowi parametrów valrelio seria paczki au to
        /// </summary>
        public TypPaczkiPharmalink Typ
        {
            get => _typ;
            set
            {
                if (_typ == value)
                {
                    return;
                }
                _typ = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.Typ);
            }
        }

        /// <summary>
        /// Joins the descriptions of the carrier interface and the package type with " - ", giving
        /// one readable label per mapping.
        /// </summary>
        public override string ToString()
        {
            return $"{Api.GetOpisAlboWartosc()} - {Typ.GetOpisAlboWartosc()}";
        }
    }

    [Serializable]
    public class UstawieniaWydrukuPharmalink :
        ModelSTD.COMMON.ABSTRAKTY.UstawieniaWydrukuBase,
        USTAWIENIA.INTERFEJSY.IUstawienieZapisywalneDoPliku
    {
        /// <summary>
        /// Public and not readonly, so reassigning it changes the name GetNazwaPliku returns for
        /// every instance at once.
        /// </summary>
        public static string NAZWA_PLIKU = "pharmalink_ustawienia_wydruku.xml";

        private FormatEtykietyPharmalink _formatEtykiety;

        private bool _drukujListPrzewozowy;

        private FormatEtykietyPharmalink _formatListuPrzewozowego;

        private bool _wysylajListPrzewozowyDoDrukarki;

        private string _nazwaDrukarkiListuPrzewozowego;

        /// <summary>
        /// Tworzy domy?ln? wersj?.
        /// </summary>
        public UstawieniaWydrukuPharmalink()
        {
            // DrukujEtykietePrzyEksporcie is inherited from the base class;
            // FormatListuPrzewozowego is not set and keeps its enum default, and both waybill
            // flags start false.
            DrukujEtykietePrzyEksporcie = true;
            FormatEtykiety = FormatEtykietyPharmalink.Etykiety100X150;
        }

        public FormatEtykietyPharmalink FormatEtykiety
        {
            get => _formatEtykiety;
            set
            {
                if (_formatEtykiety == value)
                {
                    return;
                }
                _formatEtykiety = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.FormatEtykiety);
            }
        }

        public bool DrukujListPrzewozowy
        {
            get => _drukujListPrzewozowy;
            set
            {
                if (_drukujListPrzewozowy == value)
                {
                    return;
                }
                _drukujListPrzewozowy = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.DrukujListPrzewozowy);
            }
        }

        public FormatEtykietyPharmalink FormatListuPrzewozowego
        {
            get => _formatListuPrzewozowego;
            set
            {
                if (_formatListuPrzewozowego == value)
                {
                    return;
                }
                _formatListuPrzewozowego = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.FormatListuPrzewozowego);
            }
        }

        public bool WysylajListPrzewozowyDoDrukarki
        {
            get => _wysylajListPrzewozowyDoDrukarki;
            set
            {
                if (_wysylajListPrzewozowyDoDrukarki == value)
                {
                    return;
                }
                _wysylajListPrzewozowyDoDrukarki = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.WysylajListPrzewozowyDoDrukarki);
            }
        }

        public string NazwaDrukarkiListuPrzewozowego
        {
            get => _nazwaDrukarkiListuPrzewozowego;
            set
            {
                // Ordinal comparison is case-sensitive and treats null and an empty string as
                // different, so switching between them raises the event.
                if (string.Equals(_nazwaDrukarkiListuPrzewozowego, value, StringComparison.Ordinal))
                {
                    return;
                }
                _nazwaDrukarkiListuPrzewozowego = value;

                OnPropertyChanged(ArgumentyZmianPharmalink.NazwaDrukarkiListuPrzewozowego);
            }
        }

        public string GetNazwaPliku() => NAZWA_PLIKU;
    }
}
