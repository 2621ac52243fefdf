/*
 * Keeps one carrier's list of access accounts and answers lookups over it: all accounts, a subset
 * by id, one by id, and the default one. Which account is the default depends on the count and on
 * the CzyDomyslne flags that SetDomyslne writes.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using DorvaTor.ModelSTD.INTERFEJSY;
using Newtonsoft.Json;

namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
  [Serializable]
  public class KontaPacketa : IKontaDostepowe, INotifyPropertyChanged
  {
    private List<KontoPacketa> konta;

    public KontaPacketa()
    {
      Konta = new List<KontoPacketa>();
    }

    public List<KontoPacketa> Konta
    {
      get
      {
        return konta;
      }
      set
      {
        // List equality is by reference, so assigning the same instance again raises nothing,
        // while a new list with the same items still notifies both IloscKont and Konta.
        if (Equals(konta, value))
          return;
        konta = value;

        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => IloscKont));
        OnPropertyChanged(PropertyChangedEventArgsFactory.Create(() => Konta));
      }
    }

    public List<IKontoDostepowe> GetDaneKonta()
    {
      return Konta.ToList<IKontoDostepowe>();
    }
    public List<IKontoDostepowe> GetDaneKonta(List<string> guidPrzypisanych)
    {
      // A null id list yields null, not an empty list.
      if (guidPrzypisanych == null)
        return null;

      return Konta.Where(k => guidPrzypisanych.Contains(k.Id)).ToList<IKontoDostepowe>();
    }

    IKontoDostepowe IKontaDostepowe.GetDomyslneKonto()
    {
      return GetDomyslneKonto();
    }

    public void SetDomyslne(string guid)
    {
      // An unknown guid clears every flag.
      foreach(var konto in Konta)
      {
        konto.CzyDomyslne = konto.Id == guid;
      }
    }
    public int IloscKont
    {
      get
      {
        return Konta.Count;
      }
    }
    public KontoPacketa GetKonto(string id)
    {
      return Konta.FirstOrDefault(k => k.Id == id);
    }

    public KontoPacketa GetDomyslneKonto()
    {
      // With two accounts and neither flagged this returns null, but a single account is returned
      // even when unflagged.
      if (IloscKont > 1)
        return Konta.FirstOrDefault(k => k.CzyDomyslne == true);
      else if (IloscKont == 1)
        return Konta[0];

      return null;
    }

    public int Count()
    {
      // Returns 0 when Konta is null.
      return Konta?.Count ?? 0;
    }

    #region INotifyPropertyChanged
    [field: NonSerialized]
    public event PropertyChangedEventHandler PropertyChanged;
    protected void OnPropertyChanged(PropertyChangedEventArgs eventArgs)
    {
      PropertyChanged?.Invoke(this, eventArgs);
    }
    #endregion
  }
}
