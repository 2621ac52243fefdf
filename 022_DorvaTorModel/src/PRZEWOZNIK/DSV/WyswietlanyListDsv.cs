/*
 * Holds a record of dates, hour strings, flags, amounts, lookup values and three lists (Podmioty,
 * Paczki, Referencje), and each setter calls OnPropertyChanged only when the incoming value
 * differs from the stored one. Wyznacz reduces Podmioty and Paczki to flat summary properties: one
 * address string per party type plus two parcel counts. It must run after both lists are assigned
 * and again after they change. GetAdresOdbiorcy, GetLiczbaPodpaczek and GetOpis compute their
 * results from the lists on every call and do not read those summary fields.
 */
using DorvaTor.Model.PRZEWOZNIK.DSV.ENUMS;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;
using System.Collections.Generic;
using System.Linq;

namespace DorvaTor.Model.PRZEWOZNIK.DSV
{
    /// <summary>
    /// Every field, the three lists included, belongs to the serialized state, so serializers that
    /// honour this attribute also need the element types to be serializable.
    /// </summary>
    [Serializable]
    public class WyswietlanyListDsv : DaneNadania, IPozycjaZestawienia
    {
        private string _idOperatora;
        private string _szablon;
        private DateTime _dataOdbioru;
        private string _godzinaOdbioruOd;
        private string _godzinaOdbioruDo;
        /// <summary>
        /// This flag and _dataDoreczenia are stored and notified independently; neither setter
        /// changes the other.
        /// </summary>
        private bool _czyDataDoreczenia;
        private DateTime _dataDoreczenia;
        private string _godzinaDoreczeniaOd;
        private string _godzinaDoreczeniaDo;
        private PlatnoscDsv _platnosc;
        private ProduktDsv _produkt;
        private bool _automatycznaRezerwacja;
        private List<PodmiotDsv> _podmioty;
        private List<PaczkaDsv> _paczki;
        private List<ReferencjaDsv> _referencje;
        private IncotermsDsv _incoterms;
        private decimal _pobranie;
        private string _walutaPobrania;
        private decimal _ubezpieczenie;
        private string _walutaUbezpieczenia;
        private KategoriaUbezpieczeniaDsv _kategoriaUbezpieczenia;

        /// <summary>
        /// The six fields below are written only by Wyznacz. Editing Podmioty or Paczki afterwards
        /// leaves them stale until Wyznacz runs again.
        /// </summary>
        private string _nadawca;
        private string _miejscePodjecia;
        private string _odbiorca;
        private string _miejsceDoreczenia;
        private int _liczbaPaczek;
        private int _liczbaPozycji;

        /// <summary>
        /// No field is assigned here, so Podmioty, Paczki and Referencje start null. Wyznacz,
        /// GetAdresOdbiorcy and GetOpis throw until those lists are set, while GetLiczbaPodpaczek
        /// alone returns 0 for a null Paczki.
        /// </summary>
        public WyswietlanyListDsv()
        {

        }

        public string IdOperatora
        {
            get { return _idOperatora; }
            set
            {
                // Ordinal comparison is case-sensitive and treats two nulls as equal. Setting the
                // same text or null again raises nothing, while changing "abc" to "ABC" raises a
                // notification.
                if (string.Equals(_idOperatora, value, StringComparison.Ordinal)) return;
                _idOperatora = value;
                OnPropertyChanged(ArgumentyZmiany.IdOperatora);
            }
        }

        public string Szablon
        {
            get { return _szablon; }
            set
            {
                if (string.Equals(_szablon, value, StringComparison.Ordinal)) return;
                _szablon = value;
                OnPropertyChanged(ArgumentyZmiany.Szablon);
            }
        }

        public DateTime DataOdbioru
        {
            get { return _dataOdbioru; }
            set
            {
                // DateTime.Equals compares ticks only, so the same instant with a different Kind
                // counts as unchanged and raises no notification.
                if (DateTime.Equals(_dataOdbioru, value)) return;
                _dataOdbioru = value;
                OnPropertyChanged(ArgumentyZmiany.DataOdbioru);
            }
        }

        public string GodzinaOdbioruOd
        {
            get { return _godzinaOdbioruOd; }
            set
            {
                if (string.Equals(_godzinaOdbioruOd, value, StringComparison.Ordinal)) return;
                _godzinaOdbioruOd = value;
                OnPropertyChanged(ArgumentyZmiany.GodzinaOdbioruOd);
            }
        }

        public string GodzinaOdbioruDo
        {
            get { return _godzinaOdbioruDo; }
            set
            {
                if (string.Equals(_godzinaOdbioruDo, value, StringComparison.Ordinal)) return;
                _godzinaOdbioruDo = value;
                OnPropertyChanged(ArgumentyZmiany.GodzinaOdbioruDo);
            }
        }

        public bool CzyDataDoreczenia
        {
            get { return _czyDataDoreczenia; }
            set
            {
                if (_czyDataDoreczenia == value) return;
                _czyDataDoreczenia = value;
                OnPropertyChanged(ArgumentyZmiany.CzyDataDoreczenia);
            }
        }

        public DateTime DataDoreczenia
        {
            get { return _dataDoreczenia; }
            set
            {
                if (DateTime.Equals(_dataDoreczenia, value)) return;
                _dataDoreczenia = value;
                OnPropertyChanged(ArgumentyZmiany.DataDoreczenia);
            }
        }

        public string GodzinaDoreczeniaOd
        {
            get { return _godzinaDoreczeniaOd; }
            set
            {
                if (string.Equals(_godzinaDoreczeniaOd, value, StringComparison.Ordinal)) return;
                _godzinaDoreczeniaOd = value;
                OnPropertyChanged(ArgumentyZmiany.GodzinaDoreczeniaOd);
            }
        }

        public string GodzinaDoreczeniaDo
        {
            get { return _godzinaDoreczeniaDo; }
            set
            {
                if (string.Equals(_godzinaDoreczeniaDo, value, StringComparison.Ordinal)) return;
                _godzinaDoreczeniaDo = value;
                OnPropertyChanged(ArgumentyZmiany.GodzinaDoreczeniaDo);
            }
        }

        public PlatnoscDsv Platnosc
        {
            get { return _platnosc; }
            set
            {
                // object.Equals is true for the same reference or two nulls and otherwise defers
                // to the type's own Equals override.
                if (object.Equals(_platnosc, value)) return;
                _platnosc = value;
                OnPropertyChanged(ArgumentyZmiany.Platnosc);
            }
        }

        public ProduktDsv Produkt
        {
            get { return _produkt; }
            set
            {
                if (object.Equals(_produkt, value)) return;
                _produkt = value;
                OnPropertyChanged(ArgumentyZmiany.Produkt);
            }
        }

        public bool AutomatycznaRezerwacja
        {
            get { return _automatycznaRezerwacja; }
            set
            {
                if (_automatycznaRezerwacja == value) return;
                _automatycznaRezerwacja = value;
                OnPropertyChanged(ArgumentyZmiany.AutomatycznaRezerwacja);
            }
        }

        public IncotermsDsv Incoterms
        {
            get { return _incoterms; }
            set
            {
                if (object.Equals(_incoterms, value)) return;
                _incoterms = value;
                OnPropertyChanged();
            }
        }

        public decimal Pobranie
        {
            get { return _pobranie; }
            set
            {
                // Boxed decimals compare by numeric value, so setting 1.00m over a stored 1.0m is
                // skipped and the old scale is kept.
                if (object.Equals(_pobranie, value)) return;
                _pobranie = value;
                OnPropertyChanged();
            }
        }

        public string WalutaPobrania
        {
            get { return _walutaPobrania; }
            set
            {
                // For two strings, object.Equals uses string's own ordinal equality, so this guard
                // behaves like the string.Equals checks above.
                if (object.Equals(_walutaPobrania, value)) return;
                _walutaPobrania = value;
                OnPropertyChanged();
            }
        }

        public decimal Ubezpieczenie
        {
            get { return _ubezpieczenie; }
            set
            {
                if (object.Equals(_ubezpieczenie, value)) return;
                _ubezpieczenie = value;
                OnPropertyChanged();
            }
        }

        public string WalutaUbezpieczenia
        {
            get { return _walutaUbezpieczenia; }
            set
            {
                if (object.Equals(_walutaUbezpieczenia, value)) return;
                _walutaUbezpieczenia = value;
                OnPropertyChanged();
            }
        }

        public KategoriaUbezpieczeniaDsv KategoriaUbezpieczenia
        {
            get { return _kategoriaUbezpieczenia; }
            set
            {
                if (object.Equals(_kategoriaUbezpieczenia, value)) return;
                _kategoriaUbezpieczenia = value;
                OnPropertyChanged();
            }
        }

        public List<PodmiotDsv> Podmioty
        {
            get { return _podmioty; }
            set
            {
                // List does not override Equals, so only reassigning the same instance is skipped.
                // Adding or removing items inside the current list raises no notification and does
                // not refresh Wyznacz's summaries.
                if (object.Equals(_podmioty, value)) return;
                _podmioty = value;
                OnPropertyChanged(ArgumentyZmiany.Podmioty);
            }
        }

        public List<PaczkaDsv> Paczki
        {
            get { return _paczki; }
            set
            {
                if (object.Equals(_paczki, value)) return;
                _paczki = value;
                OnPropertyChanged(ArgumentyZmiany.Paczki);
            }
        }

        public List<ReferencjaDsv> Referencje
        {
            get { return _referencje; }
            set
            {
                if (object.Equals(_referencje, value)) return;
                _referencje = value;
                OnPropertyChanged(ArgumentyZmiany.Referencje);
            }
        }

        public string Nadawca
        {
            get { return _nadawca; }
            set
            {
                if (string.Equals(_nadawca, value, StringComparison.Ordinal)) return;
                _nadawca = value;
                OnPropertyChanged(ArgumentyZmiany.Nadawca);
            }
        }

        public string MiejscePodjecia
        {
            get { return _miejscePodjecia; }
            set
            {
                if (string.Equals(_miejscePodjecia, value, StringComparison.Ordinal)) return;
                _miejscePodjecia = value;
                OnPropertyChanged(ArgumentyZmiany.MiejscePodjecia);
            }
        }

        public string Odbiorca
        {
            get { return _odbiorca; }
            set
            {
                if (string.Equals(_odbiorca, value, StringComparison.Ordinal)) return;
                _odbiorca = value;
                OnPropertyChanged(ArgumentyZmiany.Odbiorca);
            }
        }

        public string MiejsceDoreczenia
        {
            get { return _miejsceDoreczenia; }
            set
            {
                if (string.Equals(_miejsceDoreczenia, value, StringComparison.Ordinal)) return;
                _miejsceDoreczenia = value;
                OnPropertyChanged(ArgumentyZmiany.MiejsceDoreczenia);
            }
        }

        public int LiczbaPaczek
        {
            get { return _liczbaPaczek; }
            set
            {
                if (_liczbaPaczek == value) return;
                _liczbaPaczek = value;
                OnPropertyChanged(ArgumentyZmiany.LiczbaPaczek);
            }
        }

        public int LiczbaPozycji
        {
            get { return _liczbaPozycji; }
            set
            {
                if (_liczbaPozycji == value) return;
                _liczbaPozycji = value;
                OnPropertyChanged(ArgumentyZmiany.LiczbaPozycji);
            }
        }

        /// <summary>
        /// Each party type takes the first matching element, so a second SENDER is ignored. A
        /// missing type, or a null from GetAdres, becomes an empty string. Podmioty and Paczki must
        /// both be non-null or the LINQ calls throw. Every value goes through its setter, so only
        /// summaries that actually change raise notifications.
        /// </summary>
        public void Wyznacz()
        {
            Nadawca = Podmioty.FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.SENDER)?.GetAdres() ?? string.Empty;
            MiejscePodjecia = Podmioty.FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.PICKUP)?.GetAdres() ?? string.Empty;
            Odbiorca = Podmioty.FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.RECEIVER)?.GetAdres() ?? string.Empty;
            MiejsceDoreczenia = Podmioty.FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.DELIVERY)?.GetAdres() ?? string.Empty;
            // For example, Paczki holding two elements with Liczba 2 and 3 gives LiczbaPaczek 5
            // and LiczbaPozycji 2. An empty list gives 0 for both.
            LiczbaPaczek = Paczki.Sum(x => x.Liczba);
            LiczbaPozycji = Paczki.Count;
        }

        public int GetLiczbaPodpaczek()
        {
            // The null-conditional returns 0 for a null Paczki, and Sum gives 0 for an empty list.
            // The sum is recomputed on each call, so it reflects list edits that LiczbaPaczek
            // misses until Wyznacz runs.
            return Paczki?.Sum(x => x.Liczba) ?? 0;
        }

        public decimal GetKwotaPobrania()
        {
            // The result is the constant zero whatever the field values are.
            return decimal.Zero;
        }

        public string GetAdresOdbiorcy()
        {
            // A DELIVERY party takes precedence over the RECEIVER, and an empty string is returned
            // when neither exists. The type pattern also rejects the null from FirstOrDefault, so
            // it doubles as the null check. Podmioty itself must be non-null.
            if (Podmioty.FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.DELIVERY) is PodmiotDsv doreczenie)
            {
                // This uses GetAdresNaZestawienie, not the GetAdres used by Wyznacz, so the text
                // need not match MiejsceDoreczenia or Odbiorca.
                return doreczenie.GetAdresNaZestawienie();
            }
            else if (Podmioty.FirstOrDefault(x => x.Typ == TypPodmiotuDsvEnum.RECEIVER) is PodmiotDsv odbiorca)
            {
                return odbiorca.GetAdresNaZestawienie();
            }

            return string.Empty;
        }

        public string GetOpis()
        {
            // Reference numbers are passed in list order with ", " as the separator. Referencje
            // must be non-null because Select throws ArgumentNullException on a null source.
            return Laczenie.ZlaczStringi(Referencje.Select(x => x.Numer).ToList(), ", ");
        }
    }
}
