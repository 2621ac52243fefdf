/*
 * Holds a lightweight reference to a condition group as just its identifier and name, copied from
 * an IGrupaWarunkow when built from one. Both setters ignore values that are equal under ordinal
 * comparison, and otherwise raise PropertyChanged for that property. Clone returns a separate copy
 * made by an XML serialize-and-deserialize round trip through SerializacjaXml.
 */
using DorvaTor.ModelSTD.ATRYBUTY.INTERFEJSY;
using DorvaTor.ModelSTD.UTILS;
using System;

namespace DorvaTor.ModelSTD.ATRYBUTY
{
  [Serializable]
  public class ReferencjaGrupyWarunkow : ICloneable, System.ComponentModel.INotifyPropertyChanged
  {
    private string _Id;
    public string Id
    {
      get
      {
        return this._Id;
      }
      set
      {
        if (string.Equals(this._Id, value, StringComparison.Ordinal))
        {
          return;
        }
        this._Id = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ReferencjaGrupyWarunkow.Id)));
      }
    }


    private string _Nazwa;
    public string Nazwa
    {
      get
      {
        return this._Nazwa;
      }
      set
      {
        if (string.Equals(this._Nazwa, value, StringComparison.Ordinal))
        {
          return;
        }
        this._Nazwa = value;
        this.OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs(nameof(ReferencjaGrupyWarunkow.Nazwa)));
      }
    }

    public ReferencjaGrupyWarunkow()
    {
    }
    /// <summary>
    /// grupa must not be null. The setters raise PropertyChanged here, but no handler can be
    /// subscribed yet during construction.
    /// </summary>
    public ReferencjaGrupyWarunkow(IGrupaWarunkow grupa)
    {
      this.Id = grupa.GuidGrupy;
      this.Nazwa = grupa.NazwaGrupy;
    }


    public override string ToString()
    {
      // Null parts concatenate as empty text, so a reference with no name prints as " (id)".
      return this.Nazwa + " (" + this.Id + ")";
    }

    public object Clone()
    {
      return SerializacjaXml.KlonujSerializujac(this);
    }

    [field: NonSerialized]
    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(System.ComponentModel.PropertyChangedEventArgs eventArgs)
    {
      this.PropertyChanged?.Invoke(this, eventArgs);
    }

  }
}
