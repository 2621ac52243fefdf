namespace DorvaTor.Model.SubiektNexo.DOKUMENTY
{
   /// <summary>
   /// The structured details of a delivery place (postcode, town, street, numbers). Id 0 means
   /// there are none and the place's free-text lines are used instead.
   /// </summary>
   [System.Serializable]
   public class AdresSzczegolySubiektNexo
   {
      public AdresSzczegolySubiektNexo()
      {
      }

      public long Id { get; set; }
      public long IdAdresu { get; set; }
      public string KodPocztowy { get; set; }
      public string Miejscowosc { get; set; }
      public string Ulica { get; set; }
      public string NumerDomu { get; set; }
      public string NumerLokalu { get; set; }
   }
}
