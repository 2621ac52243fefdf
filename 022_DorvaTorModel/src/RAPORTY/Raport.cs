/*
 * Describes a stored report: its ID, audit data, access level, name, description and SQL text.
 * Each property setter returns early when the value has not changed. Otherwise it stores the value
 * and raises PropertyChanged with a prebuilt argument object from RaportColumnsIndexes. Konwertuj
 * builds an instance from a database row and sets the properties through those setters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Text;
using DorvaTor.Model.COMON;
using DorvaTor.Model.RAPORTY.ENUMS;
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.COMMON.INTERFEJSY;

namespace DorvaTor.Model.RAPORTY
{
  [Serializable]
  public class Raport : IAudytowalny, INotifyPropertyChanged
  {
    int iD;
    DaneAudytowe audyt;
    PoziomDostepuRaportu dostep;
    string nazwa;
    string opis;
    string zapytanieSql;

    public Raport()
    {
      Dostep = PoziomDostepuRaportu.Poziom01;
      Nazwa = "Nowy...";
      // Stamps new reports with audit data for the logged-in user's ID.
      Audyt = new DaneAudytowe(AdminPrefs.Instance.GetIdZalogowanego());
    }

    public Int32 ID
    {
      get { return iD; }
      set
      {
        // Skipping equal values means bindings see no event when a value is set to what it already
        // is.
        if(iD == value) return;
        iD = value;
        RaisePropertyChanged(RaportColumnsIndexes.ID);
      }
    }
    public DaneAudytowe Audyt
    {
      get { return audyt; }
      set
      {
        if(Object.Equals(audyt, value)) return;
        audyt = value;
        RaisePropertyChanged(RaportColumnsIndexes.Audyt);
      }
    }
    public PoziomDostepuRaportu Dostep
    {
      get { return dostep; }
      set
      {
        if(dostep == value) return;
        dostep = value;
        RaisePropertyChanged(RaportColumnsIndexes.Dostep);
      }
    }
    public String Nazwa
    {
      get { return nazwa; }
      set
      {
        // The comparison is ordinal, so a change in letter case alone counts as a change and
        // raises the event.
        if(String.Equals(nazwa, value, StringComparison.Ordinal)) return;
        nazwa = value;
        RaisePropertyChanged(RaportColumnsIndexes.Nazwa);
      }
    }
    public String Opis
    {
      get { return opis; }
      set
      {
        if(String.Equals(opis, value, StringComparison.Ordinal)) return;
        opis = value;
        RaisePropertyChanged(RaportColumnsIndexes.Opis);
      }
    }
    public String ZapytanieSql
    {
      get { return zapytanieSql; }
      set
      {
        if(String.Equals(zapytanieSql, value, StringComparison.Ordinal)) return;
        zapytanieSql = value;
        RaisePropertyChanged(RaportColumnsIndexes.ZapytanieSql);
      }
    }

    public static Raport Konwertuj(DataRow dr, String formatDaty)
    {
      var r = new Raport();
      r.ID = Convert.ToInt32(dr["ID"]);
      r.Audyt = DaneAudytowe.Konwertuj(dr);
      // The row's CZY_AKTYWNY column overrides the active flag read by DaneAudytowe.Konwertuj.
      // Only the exact text "1" means active.
      r.Audyt.CzyAktywny = dr["CZY_AKTYWNY"].ToString() == "1";
      r.Nazwa = dr["NAZWA"].ToString();
      r.Opis = dr["OPIS"].ToString();
      // The query is stored as bytes and decoded as UTF-8. A database null becomes an empty
      // string, not null.
      r.ZapytanieSql = dr["ZAPYTANIE"] != DBNull.Value ? Encoding.UTF8.GetString((Byte[])dr["ZAPYTANIE"]) : string.Empty;
      // The integer is cast to the enum with no range check, so an unknown value is kept as it is.
      r.Dostep = (PoziomDostepuRaportu)Convert.ToInt32(dr["DOSTEP"]);
      return r;
    }

    /// <summary>
    /// Marking the backing field non-serialized keeps subscribers out of the serialized data of a
    /// [Serializable] object.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void RaisePropertyChanged(PropertyChangedEventArgs eventArgs) {
      // Copying to a local first means a subscriber that detaches between the check and the call
      // cannot cause a null invocation.
      var handler = PropertyChanged;
      if(handler != null)
        handler( this, eventArgs );
    }
  }
}
