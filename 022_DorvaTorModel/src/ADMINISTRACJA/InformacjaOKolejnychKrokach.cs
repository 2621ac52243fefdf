/*
 * A bindable message about one step, made of a module name, its text and a checked flag. Each
 * property raises PropertyChanged only when its value actually changes.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace DorvaTor.Model.ADMINISTRACJA
{
  public class InformacjaOKolejnychKrokach : INotifyPropertyChanged
  {
    private bool _zaznaczone;
    public bool Zaznaczone
    {
      get { return _zaznaczone; }
      set
      {
        // An equal value returns early, so rebinding the same value raises no notification.
        if (_zaznaczone == value) return;
        _zaznaczone = value;
        OnPropertyChanged(PropertyChangedArgsCache.Zaznaczone);
      }
    }

    private string _modul;
    public string Modul
    {
      get { return _modul; }
      set
      {
        if (_modul == value) return;
        _modul = value;
        OnPropertyChanged(PropertyChangedArgsCache.Modul);
      }
    }

    private string _informacja;
    public string Informacja
    {
      get { return _informacja; }
      set
      {
        if (_informacja == value) return;
        _informacja = value;
        OnPropertyChanged(PropertyChangedArgsCache.Informacja);
      }
    }

    
    public InformacjaOKolejnychKrokach()
    {
      
    }
    /// <summary>
    /// This goes through the setters, but no handler can be attached yet, so nothing is notified
    /// here.
    /// </summary>
    public InformacjaOKolejnychKrokach(string modul, string informacja)
    {
      Modul = modul;
      Informacja = informacja;
    }
    
    /// <summary>
    /// This keeps any subscribers out of serialized data if the object is ever serialized.
    /// </summary>
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;

    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      // Copying the delegate to a local first avoids a failure if the last handler unsubscribes
      // between the null check and the call.
      var handler = PropertyChanged;
      if (handler != null) handler(this, eventArgs);
    }

  }
}
