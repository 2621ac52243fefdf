/*
 * Holds the settings for what happens after a list is scanned. Each setter compares with its
 * backing field and raises PropertyChanged only on a real change. GetKodyAkcji merges the display
 * action code and the action codes mapped to completion states into one list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.MAGAZYN.STANY;

namespace DorvaTor.ModelSTD.USTAWIENIA.MAGAZYN
{
  [Serializable]
  public class UstawieniaAkcjiPoSkanowaniuListy : INotifyPropertyChanged
  {
    #region Fields

    public bool Wyswietl
    {
      get { return _wyswietl; }

      set
      {
        if (_wyswietl == value)
          return;

        _wyswietl = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wyswietl)));
      }
    }
    public bool PytajOAkcje
    {
      get { return _pytajOAkcje; }

      set
      {
        if (_pytajOAkcje == value)
          return;

        _pytajOAkcje = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(PytajOAkcje)));
      }
    }
    public string KodAkcjiWyswietlenia
    {
      get { return _kodAkcjiWyswietlenia; }

      set
      {
        // Ordinal comparison, so a code that differs only in letter case still counts as a change.
        if (string.Equals(_kodAkcjiWyswietlenia, value, StringComparison.Ordinal))
          return;

        _kodAkcjiWyswietlenia = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodAkcjiWyswietlenia)));
      }
    }
    public List<MapowanieStanuKompletacjiDokumentuNaKodAkcji> KodyAkcjiDlaStanow
    {
      get { return _kodyAkcjiDlaStanow; }

      set
      {
        // object.Equals on a List compares references, so assigning a new list with identical
        // items raises PropertyChanged, while adding items to the current list raises nothing.
        if (Equals(_kodyAkcjiDlaStanow, value))
          return;

        _kodyAkcjiDlaStanow = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(KodyAkcjiDlaStanow)));
      }
    }
    #endregion


    private bool _wyswietl;

    private bool _pytajOAkcje;

    private string _kodAkcjiWyswietlenia;

    private List<MapowanieStanuKompletacjiDokumentuNaKodAkcji> _kodyAkcjiDlaStanow;
    
    #region Construcots

    public UstawieniaAkcjiPoSkanowaniuListy()
    {
      Wyswietl = true;
      KodyAkcjiDlaStanow = new List<MapowanieStanuKompletacjiDokumentuNaKodAkcji>();
    }

    #endregion

    /// <summary>
    /// The display code comes first, followed by each distinct state action code in first-seen
    /// order. The display code is not checked against the state codes: with display code X and
    /// states mapped to X, Y, X, the result is X, X, Y.
    /// </summary>
    public List<string> GetKodyAkcji()
    {
      List<string> listaKodow = new List<string>(){KodAkcjiWyswietlenia};
      List<string> akcjeDlaStanow = KodyAkcjiDlaStanow.Select(x => x.KodAkcji).Distinct().ToList();
      listaKodow.AddRange(akcjeDlaStanow);
      return listaKodow;
    }

    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
  }
}
