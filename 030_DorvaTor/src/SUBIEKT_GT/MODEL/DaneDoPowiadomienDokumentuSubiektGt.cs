/*
 * Wraps a Subiekt GT document, its shipment records and its item lines to supply data for
 * notifications. GetParametrDoPowiaomienia resolves placeholder tokens either to plain document
 * values or to HTML fragments built from the two lists. GetDaneZrodla packages the document's
 * identifying data. All three inputs are fixed in the constructor and only read afterwards.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Text;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using DorvaTor.ModelSTD.COMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using DorvaTor.ModelSTD.POWIADOMIENIA.ENUMS;
using DorvaTor.SUBIEKT_GT.MODEL.POZYCJE;

namespace DorvaTor.SUBIEKT_GT.MODEL
{
  [Serializable]
  public class DaneDoPowiadomienDokumentuSubiektGt : IDaneDoPowiadomien, INotifyPropertyChanged
  {
    /// <summary>
    /// The lists are stored as given, not copied, so changes the caller makes later appear in the
    /// generated HTML. A null list throws NullReferenceException only when its placeholder is
    /// requested.
    /// </summary>
    public DaneDoPowiadomienDokumentuSubiektGt(DokumentSubiektGT dokument, List<ModelSTD.HISTORIA.DaneListu> nadania, List<PozycjaDokumentuSubiektGt> pozycje)
    {
      _dokument = dokument;
      _nadania = nadania;
      _pozycje = pozycje;
    }


    #region _dokument

    private DokumentSubiektGT _dokumentWartosc;

    /// <summary>
    /// This private property raises PropertyChanged under the name "_dokument". It is only set in
    /// the constructor, before anyone can subscribe.
    /// </summary>
    private DokumentSubiektGT _dokument
    {
      get => _dokumentWartosc;
      set
      {
        if(Equals(_dokumentWartosc, value)) return;
        _dokumentWartosc = value;
        OnPropertyChanged(new PropertyChangedEventArgs(nameof(_dokument)));
      }
    }

    #endregion
    
    /// <summary>
    /// The token must match a case label exactly, brackets included. Any other name returns an
    /// empty string rather than an error.
    /// </summary>
    public string GetParametrDoPowiaomienia(string nazwaParametru)
    {
      switch(nazwaParametru)
      {
        case "[$#DOKUMENT_NR_DOKUMENTU#$]":
          return _dokument.NumerPelny;

        case "[$#DOKUMENT_NR_DOK_FINALNEGO#$]":
          return _dokument.NumerKoncowy;

        case "[$#DOKUMENT_NR_DOK_ZRODLOWEGO#$]":
          return _dokument.NumerZrodlowy;

        case "[$#DOKUMENT_ADR_WYS_EMAIL#$]":
          return _dokument.AdresDostawy.Email;

        case "[$#DOKUMENT_WARTOSC#$]":
          // The "C" format uses the current thread's culture. For example, 1234.5 under pl-PL
          // becomes "1 234,50 zł".
          return _dokument.Wartosc.ToString("C");

        case "[$#DOKUMENT_POBRANIE#$]":
          return _dokument.KwotaPobrania.ToString("C");

        case "[$#DOKUMENT_NR_OGYGINALNY#$]":
          return _dokument.NumerOryginalu;

        case "[$#DOKUMENT_POZYCJE#$]":
          return GetStandardowePozycje(_pozycje);

        case "[$#DOKUMENT_LISTY#$]":
          return GetStandardowePrzesylki(_nadania);

      }
      return "";
    }

    private List<ModelSTD.HISTORIA.DaneListu> _nadania;
    private List<PozycjaDokumentuSubiektGt> _pozycje;

    /// <summary>
    /// Produces a header row (Nazwa, Ilość, J.M.) and one row per item. Quantity uses "F2", so 3
    /// becomes "3.00" or "3,00" depending on culture. An empty list still yields a header-only
    /// table.
    /// </summary>
    private string GetStandardowePozycje(List<PozycjaDokumentuSubiektGt> pozycje)
    {
      StringBuilder result = new StringBuilder();
      string headerTableString =
        "<table style=\"margin: 10px 0 10px 0; width: 100%;\"><tbody><tr style=\"background: rgba(0, 0, 0, 0.2)\"><th style=\"padding: 5px 10px 5px 10px; min-width: 70%; border: 1px solid rgba(0, 0, 0, 0.4); text-align: left;\">Nazwa</th><th style=\"padding: 5px 10px 5px 10px; min-width: 20%; border: 1px solid rgba(0, 0, 0, 0.4); text-align: left;\">Ilość</th><th style=\"padding: 5px 10px 5px 10px; min-width: 10%; border: 1px solid rgba(0, 0, 0, 0.4); text-align: left;\">J.M.</th></tr>";
      result.AppendLine(headerTableString);
      foreach(PozycjaDokumentuSubiektGt pozycjaDokumentu in pozycje)
      {
        string rowTableString =
          $"<tr><td style=\"padding: 5px 10px 5px 10px; border: 1px solid rgba(0, 0, 0, 0.4);\">{pozycjaDokumentu.NazwaTowaru}</td><td style=\"padding: 5px 10px 5px 10px; border: 1px solid rgba(0, 0, 0, 0.4);\">{pozycjaDokumentu.Ilosc.ToString("F2")}</td><td style=\"padding: 5px 10px 5px 10px; border: 1px solid rgba(0, 0, 0, 0.4);\">{pozycjaDokumentu.JednostkaMiaryPozycji}</td></tr>";
        result.AppendLine(rowTableString);
      }

      string footerTableString = "</tbody></table>";
      result.AppendLine(footerTableString);

      return result.ToString();
    }

    /// <summary>
    /// Each shipment becomes a list item linking to its tracking URL. The label combines the export
    /// method's notification name, found through the shared MetodyEksportu instance, with the
    /// shipment number. An empty list gives an empty &lt;ul&gt;.
    /// </summary>
    private string GetStandardowePrzesylki(List<ModelSTD.HISTORIA.DaneListu> nadania)
    {
      StringBuilder result = new StringBuilder();
      string listStartString = "<ul>";
      result.AppendLine(listStartString);
      foreach(ModelSTD.HISTORIA.DaneListu nadanie in nadania)
      {
        var metodaEksportu = ModelSTD.COMON.MetodyEksportu.Instance.GetMetoda(nadanie.MetodaEksportu);
        var link = nadanie.GetLinkTrackingu();
        string rowTableString =
          $"<li><a href=\"{link}\">{metodaEksportu.NazwaDoPowiadomienEmail}: {nadanie.NumerListu}</a></li>";
        result.AppendLine(rowTableString);
      }

      string listEndString = "</ul>";
      result.AppendLine(listEndString);

      return result.ToString();
    }

    /// <summary>
    /// MetodaEksportu is always Brak and AdresPunktuOdbioru is always empty. The remaining values
    /// come from the wrapped document, with ID converted to a string.
    /// </summary>
    public DaneObiektuZrodlowego GetDaneZrodla(AkcjaWywolaniaPowiadomienia akcja)
    {
      return new DaneObiektuZrodlowego
      {
        MetodaEksportu = MetodaEksportuEnum.Brak,
        KwotaPobrania = _dokument.KwotaPobrania,
        IdObiektu = _dokument.ID.ToString(),
        Rodzaj = RodzajObiektu.DokumentZrodlowy,
        Numer = _dokument.NumerPelny,
        Pochodzenie = _dokument.GetZrodlo(),
        AdresPunktuOdbioru = string.Empty,
        KodKrajuOdbiorcy = _dokument.AdresDostawy.KodKraju
      };
    }

    #region InotifyPropertyChanged

    /// <summary>
    /// As with the settings class, handlers are kept out of serialization and are absent after
    /// deserialization.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      handler?.Invoke(this, eventArgs);
    }

    #endregion
  }
}
