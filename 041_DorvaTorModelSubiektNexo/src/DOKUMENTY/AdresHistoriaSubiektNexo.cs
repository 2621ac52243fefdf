namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
   /// <summary>
   /// A document's delivery place as Subiekt nexo keeps it: a name and up to three free-text lines
   /// (line 1 the street, line 2 "postcode town"), with the country.
   /// </summary>
   [System.Serializable]
   public class AdresHistoriaSubiektNexo
   {
      public AdresHistoriaSubiektNexo()
      {
      }

      public int Id { get; set; }
      public int IdAdresu { get; set; }
      public string Typ { get; set; }
      public string Nazwa { get; set; }
      public string Linia1 { get; set; }
      public string Linia2 { get; set; }
      public string Linia3 { get; set; }
      public string Panstwo { get; set; }
      public string KodKraju { get; set; }
   }
}
