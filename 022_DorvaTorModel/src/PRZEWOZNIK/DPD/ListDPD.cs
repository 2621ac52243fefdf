/*
 * Holds one shipping note for the carrier: sender, recipient, reference numbers, cash-on-delivery,
 * insurance, customs and delivery options, and a list of parcels, all as a change-notifying model.
 * Konwertuj fills it from a DPD_LIST DataRow. GetInsertQueryList and GetInsertQueryPodpaczki turn
 * it back into INSERT text for DPD_LIST and DPD_PODPACZKA. Parcels come either from direct
 * assignment of Podpaczki or from packaging records through NadpiszPaczkiOpakowaniami and
 * DodajPaczkeZOpakowania. ZapiszIdPodpaczek stores history ids on the parcels, and
 * GetInsertQueryPodpaczki later writes them out, so that call has to come first for real ids to
 * appear. GetRekordHistorii and GetPodpaczkaHistorii project the same data into history records.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text;
using DorvaTor.Model.PRZEWOZNIK.DPD.ENUMS;
using DorvaTor.Model.PRZEWOZNIK.DPD.KONWERTERY;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMON.ABSTRAKTY;
using DorvaTor.ModelSTD.HISTORIA;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA;
using DorvaTor.ModelSTD.OPAKOWANIA.INTERFEJSY;
using DorvaTor.ModelSTD.OPAKOWANIA.RODZAJ;
using DorvaTor.ModelSTD.UTILS;
using HistoriaEnums = DorvaTor.ModelSTD.HISTORIA.ENUMS;
using HistoriaRekord = DorvaTor.ModelSTD.HISTORIA.RekordHistorii;

namespace DorvaTor.Model.PRZEWOZNIK.DPD {
  /// <summary>
  /// Each property setter compares the new value with the stored one and returns early when they
  /// are equal, so OnPropertyChanged fires only on a real change. Strings compare ordinally, so
  /// "pl" and "PL" count as different values and both raise a notification.
  /// </summary>
  public class ListDPD : RekordNadaniaBase, IZapytanieHistorii, IPrzyjmujacyOpakowanie {
    /// <summary>
    /// Starts null, because the constructor does not create a list. NadpiszPaczkiOpakowaniami,
    /// DodajPaczkeZOpakowania and GetInsertQueryPodpaczki throw NullReferenceException until
    /// Podpaczki is assigned. ZapiszIdPodpaczek, GetLiczbaPodpaczek, GetRekordHistorii and
    /// GetPodpaczkaHistorii treat null as no parcels.
    /// </summary>
    private List<PodpaczkaDPD> _podpaczki;
    /// <summary>
    /// Backs IdDPD, a long id kept apart from the base ID that Konwertuj reads from the ID column
    /// and that the INSERT builders take as a parameter instead.
    /// </summary>
    private long             _id;
    private int              _nadawcaFid;
    private string           _nadawcaNazwaFirmy;
    private string           _nadawcaNazwisko;
    private string           _nadawcaKodKraju;
    private string           _nadawcaKodPocztowy;
    private string           _nadawcaAdres;
    private string           _nadawcaMiasto;
    private string           _nadawcaTelefon;
    private string           _nadawcaEmail;
    private string           _numerReferencyjny3;
    private string           _numerReferencyjny2;
    private string           _numerReferencyjny1;
    private string           _odbiorcaNazwaFirmy;
    private string           _odbiorcaNazwisko;
    /// <summary>
    /// Besides OdbiorcaKodKraju, this field also drives the computed CzyAdresZagraniczny, which has
    /// no field of its own.
    /// </summary>
    private string           _odbiorcaKodKraju;
    private string           _odbiorcaKodPocztowy;
    private string           _odbiorcaMiasto;
    private string           _odbiorcaAdres;
    private string           _odbiorcaEmail;
    private string           _odbiorcaTelefon;
    private decimal          _kwotaUbezpieczenia;
    private WalutaDpd        _ubezpieczenieWaluta;
    private decimal          _kwotaPobrania;
    private WalutaDpd        _pobranieWaluta;
    private OdbiorWlasny     _odbiorWlasny;
    private bool             _doRakWlasnych;
    private bool             _zwrotDokumentow;
    private bool             _przesylkaZwrotna;
    private bool             _doreczenieWSobote;
    private bool             _doreczenieDoOsobyFizycznej;
    private bool             _paczkaDox;
    private bool             _uslugaWniesienia;
    private bool             _uslugaPalety;
    /// <summary>
    /// The delivery restriction and its time string form a pair; the constructor starts them at
    /// Brak and "00:00", and both are stored in the ZASTRZ_DOR and ZASTRZ_DOR_GODZ columns.
    /// </summary>
    private ZastrzDoreczeniaDpdEnum _uslugaDoreczenia;
    private string           _uslugaDoreczeniaGodzina;
    /// <summary>
    /// Backs KodPunktuPudo and goes to the PUNKT_PUDO column.
    /// </summary>
    private string           _kodPuktuDpd;
    private bool             _uslugaOdprawyCelnej;
    private decimal          _odprawaCelnaKwota;
    private WalutaDpd        _odprawaCelnaWaluta;

    /// <summary>
    /// Only the delivery-restriction pair gets a starting value. The currency enums stay at their
    /// zero value, and the strings and Podpaczki stay null.
    /// </summary>
    public ListDPD() {
      UslugaDoreczenia        = ZastrzDoreczeniaDpdEnum.Brak;
      UslugaDoreczeniaGodzina = "00:00";
      }

    public List<PodpaczkaDPD> Podpaczki {
      get { return _podpaczki; }
      set {
        // List<T> does not override Equals, so this is a reference comparison. Assigning the same
        // list instance is ignored, and Add or Clear on the current list raise no notification.
        if (Equals(_podpaczki, value))
          return;
        _podpaczki = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.Podpaczki);
        }
      }

    public long IdDPD {
      get { return _id; }
      set {
        if (_id == value)
          return;
        _id = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.IdDPD);
        }
      }

    /// <summary>
    /// DPD-wygenerowany id klienta wysyłającego paczki
    /// </summary>
    public int NadawcaFid {
      get { return _nadawcaFid; }
      set {
        if (_nadawcaFid == value)
          return;
        _nadawcaFid = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaFid);
        }
      }

    public string NadawcaNazwaFirmy {
      get { return _nadawcaNazwaFirmy; }
      set {
        if (string.Equals(_nadawcaNazwaFirmy, value, StringComparison.Ordinal))
          return;
        _nadawcaNazwaFirmy = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaNazwaFirmy);
        }
      }

    public string NadawcaNazwisko {
      get { return _nadawcaNazwisko; }
      set {
        if (string.Equals(_nadawcaNazwisko, value, StringComparison.Ordinal))
          return;
        _nadawcaNazwisko = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaNazwisko);
        }
      }

    public string NadawcaKodKraju {
      get { return _nadawcaKodKraju; }
      set {
        if (string.Equals(_nadawcaKodKraju, value, StringComparison.Ordinal))
          return;
        _nadawcaKodKraju = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaKodKraju);
        }
      }

    public string NadawcaKodPocztowy {
      get { return _nadawcaKodPocztowy; }
      set {
        if (string.Equals(_nadawcaKodPocztowy, value, StringComparison.Ordinal))
          return;
        _nadawcaKodPocztowy = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaKodPocztowy);
        }
      }

    public string NadawcaAdres {
      get { return _nadawcaAdres; }
      set {
        if (string.Equals(_nadawcaAdres, value, StringComparison.Ordinal))
          return;
        _nadawcaAdres = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaAdres);
        }
      }

    public string NadawcaMiasto {
      get { return _nadawcaMiasto; }
      set {
        if (string.Equals(_nadawcaMiasto, value, StringComparison.Ordinal))
          return;
        _nadawcaMiasto = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaMiasto);
        }
      }

    public string NadawcaTelefon {
      get { return _nadawcaTelefon; }
      set {
        if (string.Equals(_nadawcaTelefon, value, StringComparison.Ordinal))
          return;
        _nadawcaTelefon = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaTelefon);
        }
      }

    public string NadawcaEmail {
      get { return _nadawcaEmail; }
      set {
        if (string.Equals(_nadawcaEmail, value, StringComparison.Ordinal))
          return;
        _nadawcaEmail = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NadawcaEmail);
        }
      }

    public string NumerReferencyjny3 {
      get { return _numerReferencyjny3; }
      set {
        if (string.Equals(_numerReferencyjny3, value, StringComparison.Ordinal))
          return;
        _numerReferencyjny3 = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NumerReferencyjny3);
        }
      }

    public string NumerReferencyjny2 {
      get { return _numerReferencyjny2; }
      set {
        if (string.Equals(_numerReferencyjny2, value, StringComparison.Ordinal))
          return;
        _numerReferencyjny2 = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NumerReferencyjny2);
        }
      }

    public string NumerReferencyjny1 {
      get { return _numerReferencyjny1; }
      set {
        if (string.Equals(_numerReferencyjny1, value, StringComparison.Ordinal))
          return;
        _numerReferencyjny1 = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.NumerReferencyjny1);
        }
      }

    public string OdbiorcaNazwaFirmy {
      get { return _odbiorcaNazwaFirmy; }
      set {
        if (string.Equals(_odbiorcaNazwaFirmy, value, StringComparison.Ordinal))
          return;
        _odbiorcaNazwaFirmy = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaNazwaFirmy);
        }
      }

    public string OdbiorcaNazwisko {
      get { return _odbiorcaNazwisko; }
      set {
        if (string.Equals(_odbiorcaNazwisko, value, StringComparison.Ordinal))
          return;
        _odbiorcaNazwisko = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaNazwisko);
        }
      }

    public string OdbiorcaKodKraju {
      get { return _odbiorcaKodKraju; }
      set {
        if (string.Equals(_odbiorcaKodKraju, value, StringComparison.Ordinal))
          return;
        _odbiorcaKodKraju = value;
        // CzyAdresZagraniczny is computed from this field, so its change is announced here as
        // well. Without it, anything bound to CzyAdresZagraniczny would keep showing the old
        // value.
        OnPropertyChanged(ArgumentyZmianyWlasnosci.CzyAdresZagraniczny);
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaKodKraju);
        }
      }

    public string OdbiorcaKodPocztowy {
      get { return _odbiorcaKodPocztowy; }
      set {
        if (string.Equals(_odbiorcaKodPocztowy, value, StringComparison.Ordinal))
          return;
        _odbiorcaKodPocztowy = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaKodPocztowy);
        }
      }

    public string OdbiorcaMiasto {
      get { return _odbiorcaMiasto; }
      set {
        if (string.Equals(_odbiorcaMiasto, value, StringComparison.Ordinal))
          return;
        _odbiorcaMiasto = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaMiasto);
        }
      }

    public string OdbiorcaAdres {
      get { return _odbiorcaAdres; }
      set {
        if (string.Equals(_odbiorcaAdres, value, StringComparison.Ordinal))
          return;
        _odbiorcaAdres = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaAdres);
        }
      }

    public string OdbiorcaEmail {
      get { return _odbiorcaEmail; }
      set {
        if (string.Equals(_odbiorcaEmail, value, StringComparison.Ordinal))
          return;
        _odbiorcaEmail = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaEmail);
        }
      }

    public string OdbiorcaTelefon {
      get { return _odbiorcaTelefon; }
      set {
        if (string.Equals(_odbiorcaTelefon, value, StringComparison.Ordinal))
          return;
        _odbiorcaTelefon = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorcaTelefon);
        }
      }

    public decimal KwotaUbezpieczenia {
      get { return _kwotaUbezpieczenia; }
      set {
        if (decimal.Equals(_kwotaUbezpieczenia, value))
          return;
        _kwotaUbezpieczenia = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.KwotaUbezpieczenia);
        }
      }

    public WalutaDpd UbezpieczenieWaluta {
      get { return _ubezpieczenieWaluta; }
      set {
        if (_ubezpieczenieWaluta == value)
          return;
        _ubezpieczenieWaluta = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.UbezpieczenieWaluta);
        }
      }

    public decimal KwotaPobrania {
      get { return _kwotaPobrania; }
      set {
        if (decimal.Equals(_kwotaPobrania, value))
          return;
        _kwotaPobrania = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.KwotaPobrania);
        }
      }

    public WalutaDpd PobranieWaluta {
      get { return _pobranieWaluta; }
      set {
        if (_pobranieWaluta == value)
          return;
        _pobranieWaluta = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.PobranieWaluta);
        }
      }

    public OdbiorWlasny OdbiorWlasny {
      get { return _odbiorWlasny; }
      set {
        if (_odbiorWlasny == value)
          return;
        _odbiorWlasny = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdbiorWlasny);
        }
      }

    public bool DoRakWlasnych {
      get { return _doRakWlasnych; }
      set {
        if (_doRakWlasnych == value)
          return;
        _doRakWlasnych = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.DoRakWlasnych);
        }
      }

    public bool ZwrotDokumentow {
      get { return _zwrotDokumentow; }
      set {
        if (_zwrotDokumentow == value)
          return;
        _zwrotDokumentow = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.ZwrotDokumentow);
        }
      }

    public bool PrzesylkaZwrotna {
      get { return _przesylkaZwrotna; }
      set {
        if (_przesylkaZwrotna == value)
          return;
        _przesylkaZwrotna = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.PrzesylkaZwrotna);
        }
      }

    public bool DoreczenieWSobote {
      get { return _doreczenieWSobote; }
      set {
        if (_doreczenieWSobote == value)
          return;
        _doreczenieWSobote = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.DoreczenieWSobote);
        }
      }

    public bool DoreczenieDoOsobyFizycznej {
      get { return _doreczenieDoOsobyFizycznej; }
      set {
        if (_doreczenieDoOsobyFizycznej == value)
          return;
        _doreczenieDoOsobyFizycznej = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.DoreczenieDoOsobyFizycznej);
        }
      }

    public bool PaczkaDox {
      get { return _paczkaDox; }
      set {
        if (_paczkaDox == value)
          return;
        _paczkaDox = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.PaczkaDox);
        }
      }

    public bool UslugaWniesienia {
      get { return _uslugaWniesienia; }
      set {
        if (_uslugaWniesienia == value)
          return;
        _uslugaWniesienia = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.UslugaWniesienia);
        }
      }

    public bool UslugaPalety {
      get { return _uslugaPalety; }
      set {
        if (_uslugaPalety == value)
          return;
        _uslugaPalety = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.UslugaPalety);
        }
      }

    public ZastrzDoreczeniaDpdEnum UslugaDoreczenia {
      get { return _uslugaDoreczenia; }
      set {
        if (_uslugaDoreczenia == value)
          return;
        _uslugaDoreczenia = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.UslugaDoreczenia);
        }
      }

    public string UslugaDoreczeniaGodzina {
      get { return _uslugaDoreczeniaGodzina; }
      set {
        if (string.Equals(_uslugaDoreczeniaGodzina, value, StringComparison.Ordinal))
          return;
        _uslugaDoreczeniaGodzina = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.UslugaDoreczeniaGodzina);
        }
      }

    public bool CzyAdresZagraniczny {
      // Uses an exact comparison with "PL". Null, an empty code or lower-case "pl" all count as
      // foreign, so a freshly constructed note reports true.
      get { return OdbiorcaKodKraju != "PL"; }
      }

    public string KodPunktuPudo {
      get { return _kodPuktuDpd; }
      set {
        if (string.Equals(_kodPuktuDpd, value, StringComparison.Ordinal))
          return;
        _kodPuktuDpd = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.KodPunktuPudo);
        }
      }

    public bool UslugaOdprawyCelnej {
      get { return _uslugaOdprawyCelnej; }
      set {
        if (_uslugaOdprawyCelnej == value)
          return;
        _uslugaOdprawyCelnej = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.UslugaOdprawyCelnej);
        }
      }

    public decimal OdprawaCelnaKwota {
      get { return _odprawaCelnaKwota; }
      set {
        if (decimal.Equals(_odprawaCelnaKwota, value))
          return;
        _odprawaCelnaKwota = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdprawaCelnaKwota);
        }
      }

    public WalutaDpd OdprawaCelnaWaluta {
      get { return _odprawaCelnaWaluta; }
      set {
        if (_odprawaCelnaWaluta == value)
          return;
        _odprawaCelnaWaluta = value;
        OnPropertyChanged(ArgumentyZmianyWlasnosci.OdprawaCelnaWaluta);
        }
      }


    /// <summary>
    /// Tworzy ciąg znaków będący zapytaniem SQL wypełnienia danymi listu
    /// </summary>
    /// <param name="id">Id listu</param>
    public string GetInsertQueryList(int id, CultureInfo kultura, string formatDaty) {
      var sb = new StringBuilder();
      // The column list and the AppendLine calls below are positional: 42 columns and 42 values in
      // the same order, so adding or moving a column means changing both places. Text values are
      // passed through Escape and wrapped in single quotes.
      sb.AppendLine(@" INSERT INTO DPD_LIST(ID, NUMER_LP, ID_DPD, NADAWCA_FID, NADAWCA_FIRMA, NADAWCA_NAZWISKO, NADAWCA_KOD_KRAJU, NADAWCA_KOD_POCZTOWY, NADAWCA_ADRES, NADAWCA_MIASTO, NADAWCA_TELEFON, NADAWCA_EMAIL, REF1, REF2, REF3, ODBIORCA_FIRMA, ODBIORCA_NAZWISKO, ODBIORCA_KOD_KRAJU, ODBIORCA_KOD_POCZTOWY, ODBIORCA_ADRES, ODBIORCA_MIASTO, ODBIORCA_EMAIL, ODBIORCA_TELEFON, ODBIOR_WLASNY, DO_RAK_WLASNYCH, ZWROT_DOKUMENTOW, DOR_OS_FIZ, PACZKA_DOX, KWOTA_POBRANIA, KWOTA_UBEZPIECZENIA, WNIESIENIE, PRZES_ZWROTNA_CUD, DOR_W_SOBOTE, ZASTRZ_DOR, ZASTRZ_DOR_GODZ, PUNKT_PUDO, POBRANIE_WALUTA, UBEZPIECZENIE_WALUTA, USL_DUTY, USL_DUTY_KWOTA, USL_DUTY_WALUTA, USL_PALETA)  VALUES( ");
      // The caller supplies id as the row key; the base ID property is not read here.
      sb.AppendLine(string.Format("{0},", id));
      sb.AppendLine($@"'{Escape(NumerListu)}',");
      sb.AppendLine($@"'{IdDPD}',");
      sb.AppendLine($@"{NadawcaFid},");
      sb.AppendLine($@"'{Escape(NadawcaNazwaFirmy)}',");
      sb.AppendLine($@"'{Escape(NadawcaNazwisko)}',");
      sb.AppendLine($@"'{Escape(NadawcaKodKraju)}',");
      sb.AppendLine($@"'{Escape(NadawcaKodPocztowy)}',");
      sb.AppendLine($@"'{Escape(NadawcaAdres)}',");
      sb.AppendLine($@"'{Escape(NadawcaMiasto)}',");
      sb.AppendLine($@"'{Escape(NadawcaTelefon)}',");
      sb.AppendLine($@"'{Escape(NadawcaEmail)}',");
      sb.AppendLine($@"'{Escape(NumerReferencyjny1)}',");
      sb.AppendLine($@"'{Escape(NumerReferencyjny2)}',");
      sb.AppendLine($@"'{Escape(NumerReferencyjny3)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaNazwaFirmy)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaNazwisko)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaKodKraju)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaKodPocztowy)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaAdres)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaMiasto)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaEmail)}',");
      sb.AppendLine($@"'{Escape(OdbiorcaTelefon)}',");
      // Enums are written unquoted as their integer values, and Konwertuj casts the same integers
      // back to the enum types.
      sb.AppendLine($@"{(int)OdbiorWlasny},");
      // Convert.ToInt16 of a bool gives 1 or 0, written quoted as '1' or '0'. Konwertuj reads
      // these columns back by comparing the text with "1".
      sb.AppendLine($@"'{Convert.ToInt16(DoRakWlasnych)}',");
      sb.AppendLine($@"'{Convert.ToInt16(ZwrotDokumentow)}',");
      sb.AppendLine($@"'{Convert.ToInt16(DoreczenieDoOsobyFizycznej)}',");
      sb.AppendLine($@"'{Convert.ToInt16(PaczkaDox)}',");
      // kultura decides the decimal separator, and the 0.00 format forces two decimals; for
      // example, 12.5 under CultureInfo.InvariantCulture becomes 12.50 followed by the comma.
      sb.AppendLine(string.Format(kultura, "{0:0.00},", KwotaPobrania));
      sb.AppendLine(string.Format(kultura, "{0:0.00},", KwotaUbezpieczenia));
      sb.AppendLine($@"'{Convert.ToInt16(UslugaWniesienia)}', ");
      sb.AppendLine($@"'{Convert.ToInt16(PrzesylkaZwrotna)}',");
      sb.AppendLine($@"'{Convert.ToInt16(DoreczenieWSobote)}',");
      sb.AppendLine($@"{(int)UslugaDoreczenia},");
      sb.AppendLine($@"'{Escape(UslugaDoreczeniaGodzina)}', ");
      sb.AppendLine($@"'{Escape(KodPunktuPudo)}',");
      sb.AppendLine($@"{(int)PobranieWaluta},");
      sb.AppendLine($@"{(int)UbezpieczenieWaluta},");
      sb.AppendLine($@"'{Convert.ToInt16(UslugaOdprawyCelnej)}',");
      sb.AppendLine(string.Format(kultura, "{0:0.00},", OdprawaCelnaKwota));
      // Formatted without kultura, unlike the amounts above; as an integer enum value it has no
      // decimal part.
      sb.AppendLine(string.Format("{0} ,", (int)OdprawaCelnaWaluta));
      // The pallet flag is the last value and closes both the VALUES list and the statement.
      sb.AppendLine($@"'{Convert.ToInt16(UslugaPalety)}' ); ");
      return sb.ToString();
      }

    /// <summary>
    /// Produces one INSERT per parcel, concatenated into one string, all tied to the note through
    /// id in ID_LIST. An empty list yields an empty string, and a null list throws.
    /// </summary>
    public string GetInsertQueryPodpaczki(int id, CultureInfo kultura, string formatDaty) {
      var sb = new StringBuilder();
      foreach (var podpaczka in Podpaczki) {
        sb.AppendLine("INSERT INTO DPD_PODPACZKA(ID, ID_LIST, NUMER_PP, ID_DPD, ZAWARTOSC, DANE_KLIENTA, DLUGOSC, SZEROKOSC, WYSOKOSC, WAGA,ID_LIST_PACZKA)  VALUES( ");
        // gen_id advances the GEN_DPD_PODPACZKA_ID generator by one, so each parcel row gets its
        // key from the database rather than from this object.
        sb.AppendLine(" gen_id(GEN_DPD_PODPACZKA_ID,1),");
        sb.AppendLine($"{id},");
        sb.AppendLine($@"'{Escape(podpaczka.Numer)}',");
        // The numeric IdDPD is turned into text and quoted like the text columns.
        sb.AppendLine($@"'{Escape(podpaczka.IdDPD.ToString())}',");
        // For the two free-text columns, 255 is passed as Escape's second argument.
        sb.AppendLine($@"'{Escape(podpaczka.OpisZawartosci,255)}',");
        sb.AppendLine($@"'{Escape(podpaczka.DaneKlienta1,255)}',");
        // Dimensions use ToString(kultura) with no format string, while the weight below is fixed
        // to two decimals with 0.00.
        sb.AppendLine(podpaczka.Dlugosc.ToString(kultura) + ",");
        sb.AppendLine(podpaczka.Szerokosc.ToString(kultura) + ",");
        sb.AppendLine(podpaczka.Wysokosc.ToString(kultura) + ",");
        sb.AppendLine(string.Format(kultura, "{0:0.00},", podpaczka.Waga));
        // IdHistorii fills ID_LIST_PACZKA. It holds the ids stored by ZapiszIdPodpaczek, so
        // calling this method before that one writes whatever IdHistorii held earlier.
        sb.AppendLine($@"{podpaczka.IdHistorii} );");
        }
      return sb.ToString();
      }

    /// <summary>
    /// Copies the source data through the base ZapiszDaneZrodla, then sets the recipient and amount
    /// fields. History fields with no counterpart here (NIP, first name, house and flat numbers,
    /// remarks) are set to empty strings. sloKraju is used without a null check and must be
    /// supplied.
    /// </summary>
    public HistoriaRekord GetRekordHistorii(IHistoriaSlownikKrajow sloKraju) {
      var rekord = new HistoriaRekord();
      rekord.ZapiszDaneZrodla(this);
      rekord.CzyIgnorowany     = false;
      rekord.KwotaPobrania     = KwotaPobrania;
      rekord.KwotaUbezpieczenia= KwotaUbezpieczenia;
      // The three reference numbers, in order 1, 2, 3, become the content description, joined by
      // Laczenie.ZlaczStringi with "; " as the separator.
      rekord.OpisZawartosci    = Laczenie.ZlaczStringi(new List<string> { NumerReferencyjny1, NumerReferencyjny2, NumerReferencyjny3 }, "; ");
      rekord.Uwagi             = string.Empty;
      // With Podpaczki null, both count and weight fall back to zero. With two parcels weighing
      // 1.5 and 2.25, the weight is 3.75.
      rekord.LiczbaPaczek      = Podpaczki?.Count ?? 0;
      rekord.WagaPaczek        = Podpaczki?.Sum(x => x.Waga) ?? decimal.Zero;
      rekord.NazwaOdbiorcy     = OdbiorcaNazwaFirmy;
      rekord.NumerNIPOdbiorcy  = string.Empty;
      rekord.ImieOdbiorcy      = string.Empty;
      rekord.NazwiskoOdbiorcy  = OdbiorcaNazwisko;
      rekord.KodKrajuOdbiorcy  = OdbiorcaKodKraju;
      rekord.NazwakrajuOdbiorcy= sloKraju.GetNazwaKraju(OdbiorcaKodKraju);
      rekord.KodPocztowyOdbiorcy = OdbiorcaKodPocztowy;
      rekord.MiastoOdbiorcy    = OdbiorcaMiasto;
      rekord.UlicaOdbiorcy     = OdbiorcaAdres;
      rekord.NumerDomuOdbiorcy = string.Empty;
      rekord.NumerLokaluOdbiorcy = string.Empty;
      rekord.EmailOdbiorcy     = OdbiorcaEmail;
      rekord.TelefonOdbiorcy   = OdbiorcaTelefon;
      // A recipient counts as a company when the company name contains any non-whitespace
      // character; a name made only of spaces gives false.
      rekord.CzyFirma          = !string.IsNullOrWhiteSpace(OdbiorcaNazwaFirmy);
      return rekord;
      }

    /// <summary>
    /// Returns 0 both for a null list and for an empty one.
    /// </summary>
    public int GetLiczbaPodpaczek() {
      return Podpaczki?.Count?? 0;
      }

    /// <summary>
    /// Index x of identyfikatory goes to the parcel at index x. The id list must hold at least as
    /// many entries as there are parcels, otherwise indexing throws ArgumentOutOfRangeException;
    /// extra ids are ignored. A null or empty Podpaczki leaves everything untouched.
    /// </summary>
    public void ZapiszIdPodpaczek(List<long> identyfikatory) {
      if (Podpaczki?.Any() == true) {
        //Ponieważ korzystamy z powturzenia operacji dla podpaczek w orginalnej liście-po prostu przyjmuje że identyfikatory mają taką samą kolejność.
        //Inne rozwiązanie wymagałoby przepisania wszytkich miejsc gdzie dodajemy podpaczki do własności PODPACZKA - bo te trzeba też ręcznie ustawić
        for (int x = 0; x < Podpaczki.Count; x++)
          Podpaczki[x].IdHistorii = identyfikatory[x];
        }
      }

    /// <summary>
    /// Builds one history parcel per parcel, in list order, carrying ids, dimensions and weight. A
    /// null or empty Podpaczki gives an empty, non-null list.
    /// </summary>
    public override List<PodpaczkaHistorii> GetPodpaczkaHistorii() {
      var wynik = new List<PodpaczkaHistorii>();
      if (Podpaczki != null && Podpaczki.Any()) {
        foreach (var paczka in Podpaczki) {
          var hist = new PodpaczkaHistorii {
            IdListu = paczka.IdListu,
            Id = paczka.IdHistorii,
            Numer = paczka.Numer,
            idOperatora = paczka.IdDPD.ToString(),
            Dlugosc = paczka.Dlugosc,
            Szerokosc = paczka.Szerokosc,
            Wysokosc = paczka.Wysokosc,
            Waga = paczka.Waga,
            };
          // Optional text is added as name=value, with the name taken from the enum member; for
          // example, content "books" gives OpisZawartosci=books. Blank or whitespace-only values
          // are left out.
          if (!string.IsNullOrWhiteSpace(paczka.OpisZawartosci))
            hist.DodajOpis($"{HistoriaEnums.DodatkowePolaPodpaczki.OpisZawartosci}={paczka.OpisZawartosci}");
          if (!string.IsNullOrWhiteSpace(paczka.DaneKlienta1))
            hist.DodajOpis($"{HistoriaEnums.DodatkowePolaPodpaczki.DaneKlienta}={paczka.DaneKlienta1}");
          wynik.Add(hist);
          }
        }
      return wynik;
      }


    /// <summary>
    /// Reads one DPD_LIST row into the properties, and each setter fires its own change
    /// notification. ID is read without a DBNull check: DBNull.ToString() is empty, so int.Parse
    /// throws FormatException on a null ID, while a null NUMER_LP becomes an empty string.
    /// </summary>
    public void Konwertuj(DataRow dr, CultureInfo kultura, string formatDaty) {
      ID                         = int.Parse(dr["ID"].ToString());
      NumerListu                 = dr["NUMER_LP"].ToString();
      // Nullable numeric columns map to 0; for example, a null ID_DPD yields IdDPD 0.
      IdDPD                      = dr["ID_DPD"] != DBNull.Value ? long.Parse(dr["ID_DPD"].ToString()) : 0;
      NadawcaFid                 = dr["NADAWCA_FID"] != DBNull.Value ? int.Parse(dr["NADAWCA_FID"].ToString()) : 0;
      NadawcaNazwaFirmy          = dr["NADAWCA_FIRMA"].ToString();
      NadawcaNazwisko            = dr["NADAWCA_NAZWISKO"].ToString();
      NadawcaKodKraju            = dr["NADAWCA_KOD_KRAJU"].ToString();
      NadawcaKodPocztowy         = dr["NADAWCA_KOD_POCZTOWY"].ToString();
      NadawcaAdres               = dr["NADAWCA_ADRES"].ToString();
      NadawcaMiasto              = dr["NADAWCA_MIASTO"].ToString();
      NadawcaTelefon             = dr["NADAWCA_TELEFON"].ToString();
      NadawcaEmail               = dr["NADAWCA_EMAIL"].ToString();
      NumerReferencyjny1         = dr["REF1"].ToString();
      NumerReferencyjny2         = dr["REF2"].ToString();
      NumerReferencyjny3         = dr["REF3"].ToString();
      OdbiorcaNazwaFirmy         = dr["ODBIORCA_FIRMA"].ToString();
      OdbiorcaNazwisko           = dr["ODBIORCA_NAZWISKO"].ToString();
      OdbiorcaKodKraju           = dr["ODBIORCA_KOD_KRAJU"].ToString();
      OdbiorcaKodPocztowy        = dr["ODBIORCA_KOD_POCZTOWY"].ToString();
      OdbiorcaMiasto             = dr["ODBIORCA_MIASTO"].ToString();
      OdbiorcaAdres              = dr["ODBIORCA_ADRES"].ToString();
      OdbiorcaEmail              = dr["ODBIORCA_EMAIL"].ToString();
      OdbiorcaTelefon            = dr["ODBIORCA_TELEFON"].ToString();
      OdbiorWlasny               = (OdbiorWlasny)(dr["ODBIOR_WLASNY"] != DBNull.Value ? int.Parse(dr["ODBIOR_WLASNY"].ToString()) : 0);
      // Flag columns are true only for the exact text "1"; null, "0" or any other text gives
      // false.
      DoRakWlasnych              = dr["DO_RAK_WLASNYCH"].ToString() == "1";
      ZwrotDokumentow            = dr["ZWROT_DOKUMENTOW"].ToString() == "1";
      DoreczenieDoOsobyFizycznej = dr["DOR_OS_FIZ"].ToString() == "1";
      PaczkaDox                  = dr["PACZKA_DOX"].ToString() == "1";
      // Both main amounts go through decimal.Parse with the current thread culture and no DBNull
      // check, so a null value throws FormatException. USL_DUTY_KWOTA below falls back to zero
      // instead.
      KwotaUbezpieczenia         = decimal.Parse(dr["KWOTA_UBEZPIECZENIA"].ToString());
      // Null currency columns become enum value 0 through the cast.
      UbezpieczenieWaluta        = (WalutaDpd)(dr["UBEZPIECZENIE_WALUTA"] == DBNull.Value ? 0 : Convert.ToInt16(dr["UBEZPIECZENIE_WALUTA"]));
      KwotaPobrania              = decimal.Parse(dr["KWOTA_POBRANIA"].ToString());
      PobranieWaluta             = (WalutaDpd)(dr["POBRANIE_WALUTA"]==DBNull.Value?0: Convert.ToInt16(dr["POBRANIE_WALUTA"]));
      UslugaWniesienia           = dr["WNIESIENIE"].ToString()=="1";
      PrzesylkaZwrotna           = dr["PRZES_ZWROTNA_CUD"].ToString() == "1";
      DoreczenieWSobote          = dr["DOR_W_SOBOTE"].ToString() == "1";
      UslugaDoreczenia           = (ZastrzDoreczeniaDpdEnum)(dr["ZASTRZ_DOR"] == DBNull.Value ? 0 : Convert.ToInt16(dr["ZASTRZ_DOR"]));
      UslugaDoreczeniaGodzina    = dr["ZASTRZ_DOR_GODZ"].ToString();
      KodPunktuPudo              = dr["PUNKT_PUDO"].ToString();
      UslugaOdprawyCelnej        = dr["USL_DUTY"].ToString() == "1";
      OdprawaCelnaKwota          = dr["USL_DUTY_KWOTA"] != DBNull.Value ? decimal.Parse(dr["USL_DUTY_KWOTA"].ToString()) : decimal.Zero;
      OdprawaCelnaWaluta         = (WalutaDpd)(dr["USL_DUTY_WALUTA"] == DBNull.Value ? 0 : Convert.ToInt16(dr["USL_DUTY_WALUTA"]));
      // The pallet flag is compared with FirebirdBool.TRUE rather than with the literal "1" used
      // for the other flags.
      UslugaPalety               = dr["USL_PALETA"].ToString() == FirebirdBool.TRUE;
      }

    /// <summary>
    /// Replaces all parcels: the list is cleared in place, then each packaging record is converted
    /// and appended in order. Null entries are skipped by DodajPaczkeZOpakowania, so the result can
    /// be shorter than opakowania. Because Clear keeps the same list instance, the Podpaczki setter
    /// raises no notification.
    /// </summary>
    public void NadpiszPaczkiOpakowaniami(List<Opakowanie> opakowania,MapowanieRodzajuOpakowaniaService mapowania) {
      Podpaczki.Clear();
      foreach (var rekord in opakowania)
        DodajPaczkeZOpakowania(rekord, mapowania);
      }

    public void DodajPaczkeZOpakowania(Opakowanie opakowanie,MapowanieRodzajuOpakowaniaService mapowania) {
      if (opakowanie == null)
        return;
      // PaczkaDoDpdKonwerter.Konwertuj builds the parcel from the packaging record, and the result
      // is appended to the end of the existing list.
      var paczka = PaczkaDoDpdKonwerter.Konwertuj(opakowanie);
      Podpaczki.Add(paczka);
      }

    /// <summary>
    /// Adds a message for each currency still at Nieznana and returns true only when none was
    /// added. The customs currency is checked only when UslugaOdprawyCelnej is on: for example, a
    /// Nieznana cash-on-delivery currency with customs off gives false and one message. bledyWaluty
    /// is never null on return.
    /// </summary>
    public bool CzyUstawioneWaluty(out List<string> bledyWaluty) {
      bledyWaluty = new List<string>();
      if (PobranieWaluta == WalutaDpd.Nieznana)
        bledyWaluty.Add("Nieprawidłowa waluta dla pobrania");
      if (UbezpieczenieWaluta == WalutaDpd.Nieznana)
        bledyWaluty.Add("Nieprawidłowa waluta dla ubezpieczenia");
      if(UslugaOdprawyCelnej && OdprawaCelnaWaluta==WalutaDpd.Nieznana)
        bledyWaluty.Add("Nieprawidłowa waluta dla odprawy celnej");
      return !bledyWaluty.Any();
      }
    }
  }
