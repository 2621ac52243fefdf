/*
 * Turns a date-choice setting into a concrete date. WyznaczenieDatyUstawienia holds independent
 * flags plus a chosen date and raises PropertyChanged when they change. WyznaczenieDatyService
 * reads those flags on each Wyznacz call in a fixed priority and throws when none is set.
 */
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
  public class WyznaczenieDatyService
  {
    private readonly WyznaczenieDatyUstawienia _ustawienia;

    public WyznaczenieDatyService(WyznaczenieDatyUstawienia ustawienia)
    {
      // Rejects null up front, so Wyznacz can read the settings without checks.
      _ustawienia = ustawienia ?? throw new ArgumentNullException(nameof(ustawienia));
    }

    /// <summary>
    /// The priority is Dzis, Jutro, Wybrana, NastepnyDzienBezWeekendu. The flags are not mutually
    /// exclusive, so the first true one wins and the rest are ignored.
    /// </summary>
    public DateTime Wyznacz()
    {
      if (_ustawienia.Dzis)
        return DateTime.Today;

      if (_ustawienia.Jutro)
        return DateTime.Today.AddDays(1);

      if (_ustawienia.Wybrana)
        return _ustawienia.WybranaData;

      if (_ustawienia.NastepnyDzienBezWeekendu)
      {
        var data = DateTime.Today;
        // Advances at least one day before testing. A Friday or Saturday yields the next Monday,
        // and a Monday yields Tuesday.
        do
        {
          data = data.AddDays(1);
        }
        while (CzyWeekend(data));

        return data;
      }

      // Reached only when all four flags are false; the message embeds the settings as text from
      // SerializacjaXml.
      throw new Exception($"Brak ustalonego formatu wyboru daty: {UTILS.SerializacjaXml.SerializeObjectToString(_ustawienia)}");
    }

    private bool CzyWeekend(DateTime data)
    {
      if (data.DayOfWeek == DayOfWeek.Saturday || data.DayOfWeek == DayOfWeek.Sunday)
        return true;
      return false;
    }
  }

  [Serializable]
  public class WyznaczenieDatyUstawienia : INotifyPropertyChanged
  {
    #region Fields


    public bool Dzis
    {
      get { return _dzis; }

      set
      {
        if (_dzis == value)
          return;

        _dzis = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Dzis)));
      }
    }
    public bool Jutro
    {
      get { return _jutro; }

      set
      {
        if (_jutro == value)
          return;

        _jutro = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Jutro)));
      }
    }
    public bool NastepnyDzienBezWeekendu
    {
      get { return _nastepnyDzienBezWeekendu; }

      set
      {
        if (_nastepnyDzienBezWeekendu == value)
          return;

        _nastepnyDzienBezWeekendu = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(NastepnyDzienBezWeekendu)));
      }
    }
    public bool Wybrana
    {
      get { return _wybrana; }

      set
      {
        if (_wybrana == value)
          return;

        _wybrana = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wybrana)));
      }
    }
    /// <summary>
    /// Read by Wyznacz only while Wybrana is true.
    /// </summary>
    public DateTime WybranaData
    {
      get { return _wybranaData; }

      set
      {
        if (_wybranaData.Equals(value))
          return;

        _wybranaData = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(WybranaData)));
      }
    }
    #endregion


    private bool _dzis;

    private bool _jutro;

    private bool _nastepnyDzienBezWeekendu;

    private bool _wybrana;

    private DateTime _wybranaData;
    
    #region Construcots

    /// <summary>
    /// Defaults to today so a fresh setting resolves to a date; the other flags stay false.
    /// </summary>
    public WyznaczenieDatyUstawienia()
    {
      Dzis = true;
    }

    #endregion

    /// <summary>
    /// Picks the label from the first true flag in the order Dzis, Jutro, NastepnyDzienBezWeekendu,
    /// Wybrana, and returns Brak when none is set.
    /// </summary>
    public override string ToString()
    {
      if (Dzis == true)
        return "Dziś";

      if (Jutro == true)
        return "Jutro";

      if (NastepnyDzienBezWeekendu == true)
        return "Następny dzień bez weekendu";

      if (Wybrana == true)
        return $"Wybrana: {WybranaData.ToShortDateString()}";

      return "Brak";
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
