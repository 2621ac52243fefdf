/*
 * Wraps one row of an external shipment table (columns prefixed PP_) as an exportable document for
 * the shipment export code. The constructor reads each column into a change-notifying property,
 * parsing the date with a fixed layout and the decimals with Polish number formatting, and falling
 * back to MinValue or zero on blank cells. Export code then reads the record through its interface
 * methods. GetIdPms, GetNumerPms and GetNazwaBazy feed GetDaneZrodla, which
 * GetDaneObiektuEksportowalnego pairs with the import date. GetListPoczty picks a postal converter
 * by export method and hands it this record, and GetDaneDoWyboruMetody renders a text summary of
 * recipient and parcel.
 */
using DorvaTor.Model;
using DorvaTor.Model.APACZKA;
using DorvaTor.Model.COMON.ABSTRAKTY;
using DorvaTor.Model.HISTORIA;
using DorvaTor.Model.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.DELTA_KURIER;
using DorvaTor.Model.PRZEWOZNIK.DHL;
using DorvaTor.ModelSTD.PRZEWOZNIK.DHL;
using DorvaTor.Model.PRZEWOZNIK.DHL_PARCELSHOP;
using DorvaTor.Model.PRZEWOZNIK.FEDEX;
using DorvaTor.ModelSTD.PRZEWOZNIK.FEDEX;
using DorvaTor.Model.PRZEWOZNIK.GEIS;
using DorvaTor.ModelSTD.PRZEWOZNIK.GEIS;
using DorvaTor.Model.PRZEWOZNIK.GLS;
using DorvaTor.Model.PRZEWOZNIK.GLS_CZ;
using DorvaTor.Model.PRZEWOZNIK.INNY_PRZEWOZNIK;
using DorvaTor.Model.PRZEWOZNIK.INPOST;
using DorvaTor.ModelSTD.PRZEWOZNIK.INPOST;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX;
using DorvaTor.Model.PRZEWOZNIK.INPOST_SHIPX.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.INTERFEJSY;
using DorvaTor.Model.PRZEWOZNIK.OMNISELL;
using DorvaTor.ModelSTD.PRZEWOZNIK.RABEN;
using DorvaTor.Model.PRZEWOZNIK.PACZKOKMATY;
using DorvaTor.Model.PRZEWOZNIK.PATRON_SERVICE;
using DorvaTor.Model.PRZEWOZNIK.PEKAES;
using DorvaTor.Model.PRZEWOZNIK.POCZTAPOLSKA;
using DorvaTor.Model.PRZEWOZNIK.RHENUS;
using DorvaTor.Model.PRZEWOZNIK.SUUS;
using DorvaTor.Model.PRZEWOZNIK.TBA;
using DorvaTor.Model.PRZEWOZNIK.UPS;
using DorvaTor.View.INNE_ZRODLO.DO_POCZTY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.USTAWIENIA.INTERFEJSY;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Text;
using IEksportowalny = DorvaTor.Model.PRZEWOZNIK.INTERFEJSY.IEksportowalny;
using DokumentBase = DorvaTor.Model.COMON.ABSTRAKTY.DokumentBase;

namespace DorvaTor.View.INNE_ZRODLO
{
/// <summary>
/// ID, DataImportu, Nadanie and NazwaBazyDanych are inherited from DokumentBase; this class assigns
/// only ID and returns the other three unchanged from its getters.
/// </summary>
public class RekordInnegoZrodla : DokumentBase, IEksportowalny
{

    #region [ PROPERTIES ]

    /// <summary>
    /// Every property here follows one pattern: the setter returns early when the new value equals
    /// the stored one, so OnPropertyChanged fires only on a real change and repeated assignments of
    /// the same value stay silent.
    /// </summary>
    private string _Numer;
    public string Numer
    {
        get { return _Numer;  }
        set
        {
            // Ordinal comparison treats a change in letter case as a change. Setting "abc" after
            // "ABC" raises the notification, and so does going from null to an empty string.
            if (string.Equals(_Numer, value, StringComparison.Ordinal)) return;
            _Numer = value;
            OnPropertyChanged(Props.Numer);
        }
    }

    private DateTime _Data;
    public DateTime Data
    {
        get { return _Data;  }
        set
        {
            // DateTime.Equals compares ticks only and ignores Kind, so replacing a value with the
            // same instant but a different Kind raises no notification and keeps the old Kind.
            if (DateTime.Equals(_Data, value)) return;
            _Data = value;
            OnPropertyChanged(Props.Data);
        }
    }

    private string _MetodaEksportu;
    public string MetodaEksportu
    {
        get { return _MetodaEksportu;  }
        set
        {
            if (string.Equals(_MetodaEksportu, value, StringComparison.Ordinal)) return;
            _MetodaEksportu = value;
            OnPropertyChanged(Props.MetodaEksportu);
        }
    }

    private decimal _Waga;
    public decimal Waga
    {
        get { return _Waga;  }
        set
        {
            // Decimal equality is numeric, so 1.0m and 1.00m are equal. Setting 1.00 after 1.0
            // returns here and the stored value keeps its old scale, which shows when the value is
            // formatted.
            if (decimal.Equals(_Waga, value)) return;
            _Waga = value;
            OnPropertyChanged(Props.Waga);
        }
    }

    private decimal _Wysokosc;
    public decimal Wysokosc
    {
        get { return _Wysokosc;  }
        set
        {
            if (decimal.Equals(_Wysokosc, value)) return;
            _Wysokosc = value;
            OnPropertyChanged(Props.Wysokosc);
        }
    }

    private decimal _Szerokosc;
    public decimal Szerokosc
    {
        get { return _Szerokosc;  }
        set
        {
            if (decimal.Equals(_Szerokosc, value)) return;
            _Szerokosc = value;
            OnPropertyChanged(Props.Szerokosc);
        }
    }

    private decimal _Dlugosc;
    public decimal Dlugosc
    {
        get { return _Dlugosc;  }
        set
        {
            if (decimal.Equals(_Dlugosc, value)) return;
            _Dlugosc = value;
            OnPropertyChanged(Props.Dlugosc);
        }
    }

    private decimal _KwotaPobrania;
    public decimal KwotaPobrania
    {
        get { return _KwotaPobrania;  }
        set
        {
            if (decimal.Equals(_KwotaPobrania, value)) return;
            _KwotaPobrania = value;
            // CzyPobraniowy is computed from KwotaPobrania, so it is announced here as well.
            // Without this notification, views bound to the flag would keep showing the old
            // cash-on-delivery state.
            OnPropertyChanged(Props.CzyPobraniowy);
            OnPropertyChanged(Props.KwotaPobrania);
        }
    }

    private decimal _KwotaUbezpieczenia;
    public decimal KwotaUbezpieczenia
    {
        get { return _KwotaUbezpieczenia;  }
        set
        {
            if (decimal.Equals(_KwotaUbezpieczenia, value)) return;
            _KwotaUbezpieczenia = value;
            OnPropertyChanged(Props.KwotaUbezpieczenia);
        }
    }

    private decimal _Wartosc;
    public decimal Wartosc
    {
        get { return _Wartosc;  }
        set
        {
            if (decimal.Equals(_Wartosc, value)) return;
            _Wartosc = value;
            OnPropertyChanged(Props.Wartosc);
        }
    }

    private string _OpisZawartosci;
    public string OpisZawartosci
    {
        get { return _OpisZawartosci;  }
        set
        {
            if (string.Equals(_OpisZawartosci, value, StringComparison.Ordinal)) return;
            _OpisZawartosci = value;
            OnPropertyChanged(Props.OpisZawartosci);
        }
    }

    private string _Mpk;
    public string Mpk
    {
        get { return _Mpk;  }
        set
        {
            if (string.Equals(_Mpk, value, StringComparison.Ordinal)) return;
            _Mpk = value;
            OnPropertyChanged(Props.Mpk);
        }
    }

    private string _FirmaOdbiorcy;
    public string FirmaOdbiorcy
    {
        get { return _FirmaOdbiorcy;  }
        set
        {
            if (string.Equals(_FirmaOdbiorcy, value, StringComparison.Ordinal)) return;
            _FirmaOdbiorcy = value;
            OnPropertyChanged(Props.FirmaOdbiorcy);
        }
    }

    private string _NazwiskoOdbiorcy;
    public string NazwiskoOdbiorcy
    {
        get { return _NazwiskoOdbiorcy;  }
        set
        {
            if (string.Equals(_NazwiskoOdbiorcy, value, StringComparison.Ordinal)) return;
            _NazwiskoOdbiorcy = value;
            OnPropertyChanged(Props.NazwiskoOdbiorcy);
        }
    }

    private string _KodKrajuOdbiorcy;
    public string KodKrajuOdbiorcy
    {
        get { return _KodKrajuOdbiorcy;  }
        set
        {
            if (string.Equals(_KodKrajuOdbiorcy, value, StringComparison.Ordinal)) return;
            _KodKrajuOdbiorcy = value;
            OnPropertyChanged(Props.KodKrajuOdbiorcy);
        }
    }

    private string _KodPocztowyOdbiorcy;
    public string KodPocztowyOdbiorcy
    {
        get { return _KodPocztowyOdbiorcy;  }
        set
        {
            if (string.Equals(_KodPocztowyOdbiorcy, value, StringComparison.Ordinal)) return;
            _KodPocztowyOdbiorcy = value;
            OnPropertyChanged(Props.KodPocztowyOdbiorcy);
        }
    }

    private string _MiejscowoscOdbiorcy;
    public string MiejscowoscOdbiorcy
    {
        get { return _MiejscowoscOdbiorcy;  }
        set
        {
            if (string.Equals(_MiejscowoscOdbiorcy, value, StringComparison.Ordinal)) return;
            _MiejscowoscOdbiorcy = value;
            OnPropertyChanged(Props.MiejscowoscOdbiorcy);
        }
    }

    private string _UlicaOdbiorcy;
    public string UlicaOdbiorcy
    {
        get { return _UlicaOdbiorcy;  }
        set
        {
            if (string.Equals(_UlicaOdbiorcy, value, StringComparison.Ordinal)) return;
            _UlicaOdbiorcy = value;
            OnPropertyChanged(Props.UlicaOdbiorcy);
        }
    }

    private string _NumerDomuOdbiorcy;
    public string NumerDomuOdbiorcy
    {
        get { return _NumerDomuOdbiorcy;  }
        set
        {
            if (string.Equals(_NumerDomuOdbiorcy, value, StringComparison.Ordinal)) return;
            _NumerDomuOdbiorcy = value;
            OnPropertyChanged(Props.NumerDomuOdbiorcy);
        }
    }
    
    private string _NumerLokaluOdbiorcy;
    public string NumerLokaluOdbiorcy
    {
        get { return _NumerLokaluOdbiorcy;  }
        set
        {
            if (string.Equals(_NumerLokaluOdbiorcy, value, StringComparison.Ordinal)) return;
            _NumerLokaluOdbiorcy = value;
            OnPropertyChanged(Props.NumerLokaluOdbiorcy);
        }
    }

    private string _TelefonOdbiorcy;
    public string TelefonOdbiorcy
    {
        get { return _TelefonOdbiorcy;  }
        set
        {
            if (string.Equals(_TelefonOdbiorcy, value, StringComparison.Ordinal)) return;
            _TelefonOdbiorcy = value;
            OnPropertyChanged(Props.TelefonOdbiorcy);
        }
    }

    private string _EmailOdbiorcy;
    public string EmailOdbiorcy
    {
        get { return _EmailOdbiorcy;  }
        set
        {
            if (string.Equals(_EmailOdbiorcy, value, StringComparison.Ordinal)) return;
            _EmailOdbiorcy = value;
            OnPropertyChanged(Props.EmailOdbiorcy);
        }
    }

    private string _NipOdbiorcy;
    public string NipOdbiorcy
    {
        get { return _NipOdbiorcy;  }
        set
        {
            if (string.Equals(_NipOdbiorcy, value, StringComparison.Ordinal)) return;
            _NipOdbiorcy = value;
            OnPropertyChanged(Props.NipOdbiorcy);
        }
    }
    
    private string _NumerZewnetrznyOdbiorcy;
    public string NumerZewnetrznyOdbiorcy
    {
        get { return _NumerZewnetrznyOdbiorcy;  }
        set
        {
            if (string.Equals(_NumerZewnetrznyOdbiorcy, value, StringComparison.Ordinal)) return;
            _NumerZewnetrznyOdbiorcy = value;
            OnPropertyChanged(Props.NumerZewnetrznyOdbiorcy);
        }
    }

    // właściwości wyliczane
    public bool CzyPobraniowy { get { return KwotaPobrania > 0; } }
    
#endregion

    #region [ CONSTRUCTOR ]
    /// <summary>
    /// The row must contain every column read below, or the DataRow indexer throws. Each assignment
    /// goes through the property setter, so notifications fire during construction for every value
    /// that differs from the field's default.
    /// </summary>
    public RekordInnegoZrodla(DataRow wiersz)
    {
        // A DBNull cell turns into an empty string through ToString, and Convert.ToInt32 throws
        // FormatException on that. A row without PP_ID therefore cannot be loaded.
        ID = Convert.ToInt32(wiersz["PP_ID"].ToString());
        // Text columns go through ToString, so a DBNull cell becomes an empty string rather than
        // null. The same holds for the other text columns below.
        Numer = wiersz["PP_NUMER"].ToString();

        // The date text must match exactly year-month-day, a space, then 24-hour time with
        // seconds; any other layout, for example one without seconds, makes ParseExact throw
        // FormatException. A blank or whitespace cell gives DateTime.MinValue as the marker for no
        // date.
        string data = wiersz["PP_DATA"].ToString();
        Data = !string.IsNullOrWhiteSpace(data)
            ? DateTime.ParseExact(data, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture)
            : DateTime.MinValue;

        MetodaEksportu = wiersz["PP_METODA_EKSPORTU"].ToString();
        // A DBNull or blank cell gives 0. Any other text is parsed with Polish formatting, where
        // the comma is the decimal separator: "12,5" gives 12.5, while "12.5" is rejected with
        // FormatException. The same rule holds for every decimal column down to PP_WARTOSC.
        Waga = wiersz["PP_WAGA"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_WAGA"].ToString()) ? decimal.Parse(wiersz["PP_WAGA"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        Wysokosc = wiersz["PP_WYSOKOSC"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_WYSOKOSC"].ToString()) ? decimal.Parse(wiersz["PP_WYSOKOSC"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        Szerokosc = wiersz["PP_SZEROKOSC"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_SZEROKOSC"].ToString()) ? decimal.Parse(wiersz["PP_SZEROKOSC"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        Dlugosc = wiersz["PP_DLUGOSC"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_DLUGOSC"].ToString()) ? decimal.Parse(wiersz["PP_DLUGOSC"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        // Because this goes through the KwotaPobrania setter, any positive amount loaded here also
        // makes CzyPobraniowy true and raises its notification.
        KwotaPobrania = wiersz["PP_KWOTA_POBRANIA"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_KWOTA_POBRANIA"].ToString()) ? decimal.Parse(wiersz["PP_KWOTA_POBRANIA"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        KwotaUbezpieczenia = wiersz["PP_KWOTA_UBZ"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_KWOTA_UBZ"].ToString()) ? decimal.Parse(wiersz["PP_KWOTA_UBZ"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        Wartosc = wiersz["PP_WARTOSC"] != DBNull.Value && !string.IsNullOrWhiteSpace(wiersz["PP_WARTOSC"].ToString()) ? decimal.Parse(wiersz["PP_WARTOSC"].ToString(), CultureInfo.GetCultureInfoByIetfLanguageTag("pl")) : 0;
        OpisZawartosci = wiersz["PP_OPIS"].ToString();
        Mpk = wiersz["PP_MPK"].ToString();
        FirmaOdbiorcy = wiersz["PP_NAZWA_FIRMY"].ToString();
        NazwiskoOdbiorcy = wiersz["PP_NAZWISKO"].ToString();
        KodKrajuOdbiorcy = wiersz["PP_KOD_KRAJU"].ToString();
        KodPocztowyOdbiorcy = wiersz["PP_KOD_POCZTOWY"].ToString();
        MiejscowoscOdbiorcy = wiersz["PP_MIEJSCOWOSC"].ToString();
        UlicaOdbiorcy = wiersz["PP_ULICA"].ToString();
        NumerDomuOdbiorcy = wiersz["PP_NR_DOMU"].ToString();
        NumerLokaluOdbiorcy = wiersz["PP_NR_LOKALU"].ToString();
        TelefonOdbiorcy = wiersz["PP_TELEFON"].ToString();
        EmailOdbiorcy = wiersz["PP_EMAIL"].ToString();
        NipOdbiorcy = wiersz["PP_NIP"].ToString();
        NumerZewnetrznyOdbiorcy = wiersz["PP_NR_ZEWN_ODB"].ToString();
    }
    #endregion
    
    public List<DaneZrodla> GetDanePowiazanychZrodel()
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Uses the same test as CzyPobraniowy: the amount must be strictly above zero. An amount of
    /// 0.01 counts as cash on delivery, while 0 or a negative amount does not.
    /// </summary>
    public bool CzyListPobraniowy()
    {
        return KwotaPobrania > 0;
    }

    public ListSuus GetListSuus(KontoSuus konto, IBazaUstawienPlikowych bazaUstawien)
    {
        throw new NotImplementedException();
    }

    public ListGls GetListGls(AdresGls adresNadawcy)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Builds a multi-line, human-readable summary. Each AppendLine adds Environment.NewLine, and
    /// empty fields still produce their lines, so a record without a company name starts with a
    /// blank line after the method. The " m. " part is always written, giving a trailing "m. " when
    /// there is no flat number. The parcel line lists length, width and height in that order; with
    /// Waga 2.5 and sizes 30, 20, 10 it reads "DANE PACZKI: 2.5 kg, 30 x 20 x 10 cm", and the
    /// decimal separator follows the current culture.
    /// </summary>
    public string GetDaneDoWyboruMetody()
    {
        StringBuilder sb = new StringBuilder();
        sb.AppendLine("Metoda: " + MetodaEksportu);
        sb.AppendLine(FirmaOdbiorcy);
        sb.AppendLine(NazwiskoOdbiorcy);
        sb.AppendLine(KodPocztowyOdbiorcy + " " + MiejscowoscOdbiorcy);
        sb.AppendLine(UlicaOdbiorcy + " " + NumerDomuOdbiorcy + " m. " + NumerLokaluOdbiorcy);
        sb.AppendLine(TelefonOdbiorcy);
        sb.AppendLine(EmailOdbiorcy);
        sb.AppendLine($"DANE PACZKI: {Waga} kg, {Dlugosc} x {Szerokosc} x {Wysokosc} cm");

        return sb.ToString();
    }

    /// <summary>
    /// Returns the inherited DataImportu, which the constructor does not set. Its value comes from
    /// whoever fills the base class.
    /// </summary>
    public DateTime GetDataImportu()
    {
        return DataImportu;
    }

    /// <summary>
    /// The numeric PP_ID rendered as a string. GetDaneZrodla uses it as the record's identifier.
    /// </summary>
    public string GetIdPms()
    {
        return ID.ToString();
    }

    public RekordListuFedEx GetListFedEx(MetodaEksportuEnum metoda, KontoFedEx konto, IBazaUstawienPlikowych bazaUstawienPlikowych)
    {
        throw new NotImplementedException($"Bram implementacji metody konwersji dla: {metoda}");
    }

    /// <summary>
    /// Picks a converter by the export method value and passes this record to it. Only the three
    /// registered and business postal methods are handled here.
    /// </summary>
    public PrzesylkaType GetListPoczty(MetodaEksportuEnum metoda, IBazaUstawienPlikowych bazaUstawienPlikowych, IPocztaWyszukiwaniePlacowek punktyOdbioru, KontoPocztyPolskiej konto)
    {
        if (metoda == MetodaEksportuEnum.PocztaPoleconyEkonomiczny)
        {
            // Both registered-letter methods use the same converter. The second argument
            // (czyPriorytetowa), false here and true below, is the only difference between them.
            return InneZrodloDoPocztaPolecony.Konwertuj(this, false);
        }
        else if (metoda == MetodaEksportuEnum.PocztaPoleconyPriorytetowy)
        {
            return InneZrodloDoPocztaPolecony.Konwertuj(this, true);
        }
        else if (metoda == MetodaEksportuEnum.PocztaPrzesylkaBiznesowa)
        {
            // Business parcels use a separate converter that takes only the record, with no
            // priority flag.
            return InneZrodloDoPocztaBiznesowy.Konwertuj(this);
        }

        // Any other export method value reaches this line and ends in NotImplementedException, so
        // callers must offer only the three postal methods above for this record type.
        throw new NotImplementedException($"Bram implementacji metody konwersji dla: {metoda}");
    }

    public ListTba GetListTba(MetodaEksportuEnum metoda)
    {
        throw new NotImplementedException($"Bram implementacji metody konwersji dla: {metoda}");
    }

    public ListInPost GetListInPostTrucker(MetodaEksportuEnum metoda, Lokacja daneNadawcy)
    {
        throw new NotImplementedException();
    }

    public ListPatron GetListPatronService(LokacjaPatron daneNadawacy)
    {
        throw new NotImplementedException();
    }

    public ListPaczkomat GetListPaczkomat(
        MetodaEksportuEnum metoda,
        KontoPaczkomaty daneNadawcy,
        IBazaUstawienPlikowych bazaUstawienPlikowych,
        IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro)
    {
        throw new NotImplementedException();
    }

    public ListDhl24 GetListDhl24(MetodaEksportuEnum metoda, KontoDhl24 konto, IBazaUstawienPlikowych baza)
    {
        throw new NotImplementedException();
    }

    public ListRhenus GetListRhenus()
    {
        throw new NotImplementedException();
    }

    public ListRaben GetListRaben(KontoRaben konto)
    {
        throw new NotImplementedException();
    }

    /// <summary>
    /// Returns the inherited Nadanie history record unchanged; this class never assigns it.
    /// </summary>
    public RekordHistorii GetNadanie()
    {
        return Nadanie;
    }

    public string GetNazwaBazy()
    {
        return NazwaBazyDanych;
    }

    /// <summary>
    /// The number comes straight from the PP_NUMER column, so it is an empty string when that cell
    /// was DBNull.
    /// </summary>
    public string GetNumerPms()
    {
        return Numer;
    }

    /// <summary>
    /// Always reports Zrodlo.Inne, matching the Rodzaj that GetDaneZrodla writes.
    /// </summary>
    public Zrodlo GetZrodlo()
    {
        return Zrodlo.Inne;
    }

    /// <summary>
    /// Packs the source kind, the ID string, the number and the database name into one DaneZrodla.
    /// Two records from different databases can share an ID and still be told apart by NazwaBazy.
    /// </summary>
    public override DaneZrodla GetDaneZrodla()
    {
        return new DaneZrodla() { Rodzaj = Zrodlo.Inne, Id = GetIdPms(), Numer = GetNumerPms(), NazwaBazy = GetNazwaBazy() };
    }

    /// <summary>
    /// Pairs the source identity with the import date, so the exported-object data carries both
    /// which record it was and when it came in.
    /// </summary>
    public ModelSTD.COMON.DaneObiektuEksportowalnego GetDaneObiektuEksportowalnego()
    {
        return new ModelSTD.COMON.DaneObiektuEksportowalnego(GetDaneZrodla(), GetDataImportu());
    }

    /// <summary>
    /// One row of the external table is always a single document.
    /// </summary>
    public bool CzyDokumentZbiorczy()
    {
        return false;
    }

    /// <summary>
    /// A row of the external table names no conditions for the account choice.
    /// </summary>
    public List<string> SprawdzWarunkiWyboruKonta(MetodaEksportuEnum metoda)
    {
        // A new list is created on each call, so a caller can add to the result without touching
        // shared state. An empty list means there are no conditions to check.
        return new List<string>();
    }

    /// <summary>
    /// Rows of the external table do not come from Allegro, so there is no Allegro account.
    /// </summary>
    public string GetIdKontaAllegro()
    {
        // Returns null, not an empty string, so callers comparing account IDs must handle null.
        return null;
    }

    public ListGlsCz GetListGlsCz(KontoGlsCz konto)
    {
        throw new NotImplementedException();
    }

    public ListOmnisell GetListOmnisell(KontoOmnisell konto)
    {
        throw new NotImplementedException();
    }

    public ListPekaes GetListPekaes(KontoPekaes konto)
    {
        throw new NotImplementedException();
    }

    public ListUps GetListUps(KontoUps konto, MetodaEksportuEnum metoda, IBazaUstawienPlikowych baza)
    {
        throw new NotImplementedException();
    }

    public ListApaczka GetListApaczka(MetodaEksportuEnum metoda, KontoApaczka konto)
    {
        throw new NotImplementedException();
    }

    public ListGeis GetListGeis(MetodaEksportuEnum metoda, KontoGeis konto)
    {
        throw new NotImplementedException();
    }

    public ListDelta GetListDeltaKurier(MetodaEksportuEnum meoda, KontoDelta konto)
    {
        throw new NotImplementedException();
    }

    public ListInnegoPrzewoznika GetListInnegoPrzewoznika(MetodaEksportuEnum metoda, KontoInnegoPrzewoznika konto)
    {
        throw new NotImplementedException();
    }

    public ListDhlParcelShop GetListDhlParcelShop(MetodaEksportuEnum metoda, KontoDhlParcelShop konto, IBazaUstawienPlikowych bazaUstawien)
    {
        throw new NotImplementedException();
    }

    public ListInPostShipX GetListInPostShipX(MetodaEksportuEnum metoda, KontoInPostShipX konto, IBazaUstawienPlikowych bazaUstawien, IHistoriaAllegroWyszukiwanieDanychKonta kontaAllegro, IWyborGabarytuPaczkomatu wyborOperatora)
    {
        throw new NotImplementedException();
    }

    public RekordNadaniaBase GetList(MetodaEksportuEnum metoda, IKontoDostepowe konto, IBazaUstawienPlikowych bazaUstawien)
    {
        throw new NotImplementedException();
    }
}
}
