/*
 * Holds Sello transaction groupings and reduces a list to one entry per transaction and user pair.
 */
using System.Collections.Generic;

namespace DorvaTor.SELLO.MODEL
{
  public class ZgrupowanieTransakcjiSello
  {
    public long IdWSello { get; set; }
    public string IdTransakcji { get; set; }
    public long IdUzytkownikaAllegro { get; set; }
  }

  public class UsuwanieDuplikatowZgrupowanychTransakcji
  {
    public static List<ZgrupowanieTransakcjiSello> UsunDuplikaty(List<ZgrupowanieTransakcjiSello> lista)
    {
      var lstWynik = new List<ZgrupowanieTransakcjiSello>();

      foreach (var pozycja in lista)
      {
        // Matches ignore IdWSello, so the first occurrence is kept, order is preserved, and each
        // check rescans the result list.
        bool czyIstnieje = lstWynik.Exists(x => x.IdTransakcji == pozycja.IdTransakcji && x.IdUzytkownikaAllegro == pozycja.IdUzytkownikaAllegro);
        if(czyIstnieje == false)
          lstWynik.Add(pozycja);
      }

      return lstWynik;
    }

  }
}
