namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
   /// <summary>
   /// A party's delivery address as read with the document (the "...Dostawy..." columns). Id 0 means
   /// the party has no delivery address.
   /// </summary>
   [System.Serializable]
   public class AdresDostawySubiektNexo
   {
      public AdresDostawySubiektNexo()
      {
      }

      public long Id { get; set; }
      public string Nazwa { get; set; }
      public string KodPanstwa { get; set; }
      public string NazwaPanstwa { get; set; }
      public string KodPocztowy { get; set; }
      public string Miejscowosc { get; set; }
      public string Ulica { get; set; }
      public string NumerDomu { get; set; }
      public string NumerLokalu { get; set; }
   }
}
