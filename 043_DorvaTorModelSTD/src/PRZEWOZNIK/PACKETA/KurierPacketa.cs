/*
 * Carries a courier's numeric id, country code and label flag; the constructor's czyWlasnaEtykieta
 * is stored as CzyEtykietaKuriera.
 */
namespace DorvaTor.ModelSTD.PRZEWOZNIK.PACKETA
{
  public class KurierPacketa
  {
    public KurierPacketa(uint id, string kodKraju, bool czyWlasnaEtykieta)
    {
      Id = id;
      KodKraju = kodKraju;
      CzyEtykietaKuriera = czyWlasnaEtykieta;
    }
    public uint Id { get; set; }
    public string KodKraju { get; set; }
    public bool CzyEtykietaKuriera { get; set; }
  }
}
