/*
 * Keeps a flat list of pairs that link an export method to a settings id, and answers lookups in
 * both directions. Dodaj and Usun work on a single pair, AktualizujMapowania replaces every pair
 * for one method, and the getters project the list with LINQ.
 */
using System.Collections.Generic;
using DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA;
using DorvaTor.ModelSTD.COMMON.ENUMS;
using System.Linq;

namespace DorvaTor.ModelSTD.USTAWIENIA.PRZETWARZANIA
{
  [System.Serializable]
  public class MetodaNaUstawienie
  {
    public int IdUstawienia { get; set; }

    public MetodaEksportuEnum Metoda { get; set; }

    public MetodaNaUstawienie()
    {
    }

    public MetodaNaUstawienie(MetodaEksportuEnum metoda, int idUstawienia)
    {
      this.Metoda = metoda;
      this.IdUstawienia = idUstawienia;
    }
  }


  [System.Serializable]
  public class MetodyNaUstawienieDlaZrodla
  {
    public List<MetodaNaUstawienie> Mapowania { get; set; }

    public MetodyNaUstawienieDlaZrodla()
    {
      Mapowania = new List<MetodaNaUstawienie>();
    }

    public bool CzyIstnieje(MetodaEksportuEnum metoda, int idUstawienia)
    {
      return Mapowania.FirstOrDefault(x => x.Metoda == metoda && x.IdUstawienia == idUstawienia) != null;
    }

    public List<MetodaEksportuEnum> GetMetodaPoId(int idUstawienia)
    {
      return Mapowania.Where(x => x.IdUstawienia == idUstawienia).Select(x => x.Metoda).ToList();
    }

    public List<int> GetUstawieniaPoMetodzie(MetodaEksportuEnum metoda)
    {
      return Mapowania.Where(x => x.Metoda == metoda).Select(x => x.IdUstawienia).Distinct().ToList();
    }

    public List<MetodaEksportuEnum> GetmetodyZUstawieniami()
    {
      return Mapowania.Select(x => x.Metoda).Distinct().ToList();
    }

    /// <summary>
    /// Adds nothing when the pair already exists, so repeated calls leave a single entry.
    /// </summary>
    public void Dodaj(MetodaEksportuEnum metoda, int idUstawienia)
    {
      if (!(Mapowania.Where(x => x.Metoda == metoda && x.IdUstawienia == idUstawienia).ToList().Any()))
      {
        Mapowania.Add(new MetodaNaUstawienie(metoda, idUstawienia));
      }
    }

    /// <summary>
    /// Removes every pair for the method, then adds one pair per given id. With (A,1),(A,2),(B,1)
    /// and ids [2,3], the list becomes (B,1),(A,2),(A,3). An empty list clears the method, and ids
    /// repeated in the input are kept as given.
    /// </summary>
    public void AktualizujMapowania(MetodaEksportuEnum metoda, List<int> idUstawien)
    {
      // Takes a snapshot with ToList, because removing from Mapowania while enumerating the lazy
      // Where over it would throw.
      var mapowania = Mapowania.Where(x => x.Metoda == metoda).ToList();
      foreach (var mapa in mapowania)
      {
        Mapowania.Remove(mapa);
      }

      foreach (var item in idUstawien)
      {
        Mapowania.Add(new MetodaNaUstawienie(metoda, item));
      }
    }

    public void Usun(MetodaEksportuEnum metoda, int idUstawienia)
    {
      var mapowania = Mapowania.Where(x => x.Metoda == metoda && x.IdUstawienia == idUstawienia).ToList();
      foreach (var mapa in mapowania)
      {
        Mapowania.Remove(mapa);
      }
    }

  }
}
