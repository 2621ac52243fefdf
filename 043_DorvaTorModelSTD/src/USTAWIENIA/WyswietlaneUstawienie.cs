/*
 * Models one stored setting as shown to a user: identifiers, owner and modifying user, kind,
 * profile, station, name, size, activity flag and timestamps. Each property setter compares with
 * its backing field and raises PropertyChanged through OnPropertyChanged only when the value
 * differs. No property depends on another, so setters never update related fields.
 */
using System;
using System.ComponentModel;
using DorvaTor.ModelSTD.UZYTKOWNICY;
using DorvaTor.ModelSTD.USTAWIENIA.ENUMS;

namespace DorvaTor.ModelSTD.USTAWIENIA
{
  public class WyswietlaneUstawienie : INotifyPropertyChanged
  {
    #region Fields

    public bool CzyAktywne
    {
      get { return _czyAktywne; }

      set
      {
        if (_czyAktywne == value)
          return;

        _czyAktywne = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(CzyAktywne)));
      }
    }
    /// <summary>
    /// Stored as given; nothing here fills it in, and it stays DateTime.MinValue until assigned.
    /// </summary>
    public DateTime DataUtworzenia
    {
      get { return _dataUtworzenia; }

      set
      {
        // DateTime.Equals compares ticks only, so a value that differs just in Kind counts as
        // unchanged and raises no event.
        if (_dataUtworzenia.Equals(value))
          return;

        _dataUtworzenia = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataUtworzenia)));
      }
    }
    public DateTime DataModyfikacji
    {
      get { return _dataModyfikacji; }

      set
      {
        if (_dataModyfikacji.Equals(value))
          return;

        _dataModyfikacji = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(DataModyfikacji)));
      }
    }
    public DaneUzytkownika UzytkownikModyfikujacy
    {
      get { return _uzytkownikModyfikujacy; }

      set
      {
        // The static object.Equals handles null on either side and otherwise defers to the stored
        // object's own Equals.
        if (Equals(_uzytkownikModyfikujacy, value))
          return;

        _uzytkownikModyfikujacy = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(UzytkownikModyfikujacy)));
      }
    }
    public int Wielkosc
    {
      get { return _wielkosc; }

      set
      {
        if (_wielkosc == value)
          return;

        _wielkosc = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Wielkosc)));
      }
    }
    public int Id
    {
      get { return _id; }

      set
      {
        if (_id == value)
          return;

        _id = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Id)));
      }
    }
    public int IdUstawienia
    {
      get { return _idUstawienia; }

      set
      {
        if (_idUstawienia == value)
          return;

        _idUstawienia = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUstawienia)));
      }
    }

    /// <summary>
    /// Kept separately from UzytkownikModyfikujacy; setting one does not change the other.
    /// </summary>
    public int IdUzytkownikaMod
    {
      get { return _idUzytkownikaMod; }

      set
      {
        if (_idUzytkownikaMod == value)
          return;

        _idUzytkownikaMod = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUzytkownikaMod)));
      }
    }
    public RodzajUstawienia Rodzaj
    {
      get { return _rodzaj; }

      set
      {
        if (_rodzaj == value)
          return;

        _rodzaj = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Rodzaj)));
      }
    }

    public int IdUzytkownika
    {
      get { return _idUzytkownika; }

      set
      {
        if (_idUzytkownika == value)
          return;

        _idUzytkownika = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(IdUzytkownika)));
      }
    }
    public int Profil
    {
      get { return _profil; }

      set
      {
        if (_profil == value)
          return;

        _profil = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Profil)));
      }
    }
    public string Stanowisko
    {
      get { return _stanowisko; }

      set
      {
        // Ordinal comparison, so a change in letter case alone raises PropertyChanged.
        if (string.Equals(_stanowisko, value, StringComparison.Ordinal))
          return;

        _stanowisko = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Stanowisko)));
      }
    }
    public string Nazwa
    {
      get { return _nazwa; }

      set
      {
        if (string.Equals(_nazwa, value, StringComparison.Ordinal))
          return;

        _nazwa = value;

        OnPropertyChanged(new PropertyChangedEventArgs(nameof(Nazwa)));
      }
    }
    #endregion

    private bool _czyAktywne;

    private DateTime _dataUtworzenia;

    private DateTime _dataModyfikacji;

    private DaneUzytkownika _uzytkownikModyfikujacy;

    private int _wielkosc;

    private int _id;

    private int _idUstawienia;

    private int _idUzytkownikaMod;

    private RodzajUstawienia _rodzaj;

    private int _idUzytkownika;

    private int _profil;

    private string _stanowisko;

    private string _nazwa;

    #region Construcots

    /// <summary>
    /// Leaves every field at its default: false, zero, DateTime.MinValue and null references.
    /// </summary>
    public WyswietlaneUstawienie()
    {
    }

    #endregion


    /// <summary>
    /// Returns the same fixed text whatever the property values, so lists that show instances
    /// through ToString cannot tell them apart.
    /// </summary>
    public override string ToString()
    {
      return "Ustawienie";
    }

    /// <summary>
    /// Applies to the event's backing delegate field, so subscribers are never serialized together
    /// with an instance.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      // Copies the delegate to a local before testing it, so a handler unsubscribed on another
      // thread between the test and the call cannot lead to a null invocation.
      PropertyChangedEventHandler handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }
  }
}
