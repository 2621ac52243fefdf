/*
 * Picks a weight for an Allegro transaction from WagaUstawienia: StalaWaga when Stala is set,
 * otherwise 0.
 */
using DorvaTor.Model.ALLEGRO.MODEL;

namespace DorvaTor.Model.ALLEGRO.DO_LISTU.COMMON
{
  public class WagaService
  {
    private WagaUstawienia _ustawienia;

    public WagaService(WagaUstawienia ustawienia)
    {
      _ustawienia = ustawienia;
    }

    public decimal Get(RekordTransakcjiAllegroRest transakcja)
    {
      if(_ustawienia.Stala)
      {
        return _ustawienia.StalaWaga;
      }
      
      return 0.0m;
    }

    /// <summary>
    /// This builds a short-lived service for a single lookup, for callers that hold only the
    /// settings.
    /// </summary>
    public static decimal Get(RekordTransakcjiAllegroRest transakcja, WagaUstawienia ustawienia)
    {
      var ws = new WagaService(ustawienia);
      return ws.Get(transakcja);
    }
  }
}
