/*
 * Holds a recipient's name, contact and address data as eleven string properties, each with the
 * same change-notifying setter. A setter stores the value and raises PropertyChanged for that
 * property only when the new string differs from the old one.
 */
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
  [System.Serializable]
  public class KontrahentPacketa : INotifyPropertyChanged
  {
    /// <summary>
    /// All fields start as null, and nothing here checks format or length, so postal codes, country
    /// codes, e-mails and phone numbers are kept exactly as given.
    /// </summary>
    private string nazwisko;
    private string nazwa;
    private string nazwaFirmy;
    private string email;
    private string telefon;
    private string ulica;
    private string numerDomu;
    private string miasto;
    private string region;
    private string kodPocztowy;
    private string kodKraju;

    public string Nazwisko
    {
      get
      {
        return nazwisko;
      }
      set
      {
        // Comparison is ordinal, so a change of letter case counts as a change and notifies, while
        // assigning the current value again raises nothing.
        if (string.Equals(nazwisko, value))
          return;
        nazwisko = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Nazwisko));
      }
    }
    public string Nazwa
    {
      get
      {
        return nazwa;
      }
      set
      {
        if (string.Equals(nazwa, value))
          return;
        nazwa = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Nazwa));
      }
    }
    public string NazwaFirmy
    {
      get
      {
        return nazwaFirmy;
      }
      set
      {
        // Nazwa, Nazwisko and NazwaFirmy are independent: setting one never updates or clears
        // another.
        if (string.Equals(nazwaFirmy, value))
          return;
        nazwaFirmy = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => NazwaFirmy));
      }
    }
    public string Email
    {
      get
      {
        return email;
      }
      set
      {
        if (string.Equals(email, value))
          return;
        email = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Email));
      }
    }
    public string Telefon
    {
      get
      {
        return telefon;
      }
      set
      {
        if (string.Equals(telefon, value))
          return;
        telefon = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Telefon));
      }
    }
    public string Ulica
    {
      get
      {
        return ulica;
      }
      set
      {
        if (string.Equals(ulica, value))
          return;
        // Street, house number, city, region, postal code and country stay separate fields, so
        // building an address line is left to the code that reads them.
        ulica = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Ulica));
      }
    }
    public string NumerDomu
    {
      get
      {
        return numerDomu;
      }
      set
      {
        if (string.Equals(numerDomu, value))
          return;
        numerDomu = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => NumerDomu));
      }
    }
    public string Miasto
    {
      get
      {
        return miasto;
      }
      set
      {
        if (string.Equals(miasto, value))
          return;
        miasto = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Miasto));
      }
    }
    public string Region
    {
      get
      {
        return region;
      }
      set
      {
        if (string.Equals(region, value))
          return;
        region = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Region));
      }
    }
    public string KodPocztowy
    {
      get
      {
        return kodPocztowy;
      }
      set
      {
        // Null to an empty string counts as a change, so clearing a value that was never set still
        // raises PropertyChanged.
        if (string.Equals(kodPocztowy, value))
          return;
        kodPocztowy = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => KodPocztowy));
      }
    }
    public string KodKraju
    {
      get
      {
        return kodKraju;
      }
      set
      {
        if (string.Equals(kodKraju, value))
          return;
        kodKraju = value;

        // Listeners receive only the changed property's name; the old value is already overwritten
        // when they run.
        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => KodKraju));
      }
    }

    #region INotifyPropertyChanged
    /// <summary>
    /// Handlers stay out of binary serialization, so a deserialized object starts with no
    /// subscribers.
    /// </summary>
    [field: System.NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    /// <summary>
    /// Handlers run synchronously on the caller's thread, and nothing is raised when none are
    /// attached.
    /// </summary>
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChanged?.Invoke(this, eventArgs);
    }
    #endregion
  }
}
