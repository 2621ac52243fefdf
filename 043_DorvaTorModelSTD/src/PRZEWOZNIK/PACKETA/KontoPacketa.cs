/*
 * Stores one carrier account's password, shop name and retry settings, raising PropertyChanged
 * only for values that actually change. The constructor gives every new account a fresh GUID
 * string as its Id, with 10 tries and an interval of 1.
 */
using DorvaTor.ModelSTD.COMMON;
using DorvaTor.ModelSTD.INTERFEJSY;
using System;
using System.ComponentModel;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
  [Serializable]
  public class KontoPacketa : KontoDostepoweBase, IKontoDostepowe, INotifyPropertyChanged
  {
    private string _haslo;
    private int _liczbaProb;
    private int _interwal;
    private string _nazwaSklepu;

    public KontoPacketa() : base()
    {
      Id = Guid.NewGuid().ToString();
      LiczbaProb = 10;
      Interwal = 1;
    }

    public string Haslo
    {
      get
      {
        return _haslo;
      }
      set
      {
        // string.Equals is ordinal and null-aware: null to null is skipped, but null to an empty
        // string still counts as a change and notifies.
        if (string.Equals(_haslo, value) == true)
          return;
        _haslo = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Haslo));
      }
    }

    public int LiczbaProb
    {
      get
      {
        return _liczbaProb;
      }
      set
      {
        // Only a real change notifies; no range is enforced, so zero or negative counts are stored
        // as given.
        if (_liczbaProb == value)
          return;
        _liczbaProb = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => LiczbaProb));
      }
    }
    public int Interwal
    {
      get
      {
        return _interwal;
      }
      set
      {
        if (_interwal == value)
          return;
        _interwal = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Interwal));
      }
    }
    public string NazwaSklepu
    {
      get
      {
        return _nazwaSklepu;
      }
      set
      {
        if (string.Equals(_nazwaSklepu, value) == true)
          return;
        _nazwaSklepu = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => NazwaSklepu));
      }
    }


    #region INotifyPropertyChanged
    /// <summary>
    /// NonSerialized on the event's backing field keeps subscribers out of binary serialization.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChanged?.Invoke(this, eventArgs);
    }
    #endregion
  }
}
